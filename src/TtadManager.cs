/*
 * Bridges ad calls to the current Android activity. Start computes a height-based scale, passes
 * all ids to the activity's Init, then staggers loads of the small banner, interaction ad, reward
 * video and large banner. Update turns two Escape presses within 1.5 seconds into a quit. Reward
 * videos store a callback that TestBackCall runs once and clears; the load, show and hide methods
 * skip their call while jo is null.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class TtadManager : MonoBehaviour
{
    AndroidJavaClass jc;
    AndroidJavaObject jo;

    string appid = "YOUR_TT_APP_ID";
    string bannerId_600_500 = "YOUR_TT_BANNER_600_500_ID";
    string bannerId_600_90 = "YOUR_TT_BANNER_600_90_ID";
    string interaction_Id = "YOUR_TT_INTERACTION_ID";
    string information_Id = "YOUR_TT_INFORMATION_ID";
    string reward_video_Id_H = "YOUR_TT_REWARD_VIDEO_ID";
    string reward_video_Id_V = "YOUR_TT_REWARD_VIDEO_ID";
    string fullScreen_video_Id_H = "0";
    string fullScreen_video_Id_V = "0";
    string Splash = "0";

    Action backCall;
    int escapeTimes;
    float scale;

    public void Start()
    {
        // scale is the screen height divided by 1920, for example 1080 pixels gives 0.5625;
        // LoadBannerFK uses it for its last argument.
        scale = Screen.height / 1920.0f;
        print(scale);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Argument order must match the activity's Init method; Splash is passed second, ahead of
        // the banner ids.
        jo.Call("Init",appid,Splash, bannerId_600_500, bannerId_600_90,
            interaction_Id, information_Id, reward_video_Id_H, reward_video_Id_V,
            fullScreen_video_Id_H,fullScreen_video_Id_V);
        // Invoke times are not in call order: banner at 0.2 s, interaction at 0.5 s, reward at 0.8
        // s, then the large banner at 1 s.
        Invoke("LoadBanner", 0.2f);
        Invoke("LoadInteraction", 0.5f);
        Invoke("LoadBannerFK", 1f);
        Invoke("LoadReward", 0.8f);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The first press shows a toast and starts Wait; a second press before Wait resets the
            // counter quits. For example, presses at 0 s and 1.0 s give escapeTimes 2 and quit,
            // while a second press at 2.0 s finds it back at 0 and shows the toast again.
            if (jo != null && escapeTimes == 0)
            {
                jo.Call("makeToast", "再次按下返回退出!");
            }

            escapeTimes++;
            StartCoroutine("Wait");

            if (escapeTimes > 1)
            {
                // Stops every pending Wait started by name before quitting.
                StopCoroutine("Wait");
                Application.Quit();
            }

        }
    }
    /// <summary>
    /// Resets the press counter 1.5 seconds after a press, closing the double-press window.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        escapeTimes = 0;
    }

    private IEnumerator Delay(Action action,float timer)
    {
        yield return new WaitForSeconds(timer);
        action();
    }

    //开屏页

    public void ShowSplash()
    {
        if (jo != null)
        {
            jo.Call("Splash", gameObject.name);
            Debug.Log("Splash");
        }
    }

    public void skip()
    {
        // Loads the first scene in the build settings.
        SceneManager.LoadScene(0);
    }

    //Banner
    public void BannerBtnClick()
    {
        if (jo != null)
        {
            jo.Call("BannerloadExpressAd_600_90");
            Debug.Log("ad banner");
        }
    }
    public void LoadBanner()
    {
        if (jo != null)
        {
            jo.Call("Init_Banner600_90");
            Debug.Log("ad banner");
        }
    }
    public void BannerHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseBanner600_90");
            Debug.Log("ad banner");
        }
    }
    public void BannerBtnClickFK()
    {
        if (jo != null)
        {
            jo.Call("BannerloadExpressAd_600_500_custom");
            Debug.Log("ad banner");
        }
    }
    public void LoadBannerFK()
    {
        if (jo != null)
        {
            // The last argument is 200 times scale truncated to int, for example 200 * 0.5625 =
            // 112.5, passed as 112.
            jo.Call("Init_Banner600_500",0,0,0, (int)(200 * scale));
            Debug.Log("ad banner");
        }
    }
    public void BannerHiddenFK()
    {
        if (jo != null)
        {
            jo.Call("CloseBanner600_500_custom");
            Debug.Log("ad banner");
        }
    }
    //video
    public void ShowRewardADClick(Action action)
    {
        // The callback is stored only when jo exists, so without the activity object the action is
        // never kept or run.
        if (jo != null)
        {
            jo.Call("VRewardVideo");
            Debug.Log("ad video");
            // Set after the show call; a later call replaces an earlier callback that has not
            // fired yet.
            backCall = action;
        }
    }
    public void LoadReward()
    {
        if (jo != null)
        {
            // Passes this GameObject's name with the reward load call.
            jo.Call("Init_VRewardVideo", gameObject.name);
            Debug.Log("ad video");
        }
    }
    public void LoadInteraction()
    {
        if (jo != null)
        {
            jo.Call("Init_Interaction");
            Debug.Log("ad video");
        }
    }

    //interaction
    public void InteractionBtnClick()
    {
        if (jo != null)
        {
            jo.Call("InteractionloadAd");
            Debug.Log("ad inter");
        }
    }
    //interaction2
    public void LoadInformation()
    {
        if (jo != null)
        {
            jo.Call("Init_FkInformation");
            Debug.Log("ad inter");
        }
    }
    public void ShowInformation2()
    {
        if (jo != null)
        {
            jo.Call("OkFKInformation_custom");
            Debug.Log("ad inter");
        }
    }

    public void HideInformation2()
    {
        if (jo != null)
        {
            jo.Call("CloseFkInformation_custom");
            Debug.Log("ad inter");
        }
    }
    
    public void inInformation()
    {
        if (jo != null)
        {
            jo.Call("OkFKInformation");
            Debug.Log("ad inter");
        }
    }
    public void InfoHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseFkInformation");
            Debug.Log("ad inter");
        }
    }

    /// <summary>
    /// Runs the stored reward callback at most once: it is cleared after running, so a repeated
    /// call does nothing until the next ShowRewardADClick.
    /// </summary>
    public void TestBackCall()
    {
        if (backCall != null)
        {
            backCall();
            backCall = null;
        }
    }
}

/*
 * Bridges ad calls to the current Android activity. Start waits one second, then init passes the
 * configured app and ad ids to the activity's init method and schedules banner, interstitial and
 * video loads. The load, show and hide methods skip their call while jo is null, that is before
 * init has run. ShowVideo stores a callback that the public VideoBackCall later runs; the
 * GameObject name is passed along with the video load.
 */
using UnityEngine;
using System;
using System.Collections;

public class MiAd : MonoBehaviour
{
    AndroidJavaClass jc;
    AndroidJavaObject jo;

    /// <summary>
    /// These public strings can be set in the Inspector and all go to the activity's init call in
    /// the order used there.
    /// </summary>
    public string APP_Name = "他也是我男朋友";
    public string isHorizontal = "false";
    public string APP_ID_id = "YOUR_MI_APP_ID";
    public string Banner_id = "YOUR_MI_BANNER_ID";
    public string isFullInters = "false";
    public string VInterstitial_id = "YOUR_MI_INTERSTITIAL_ID";
    public string VRewardVideo_id = "YOUR_MI_REWARD_VIDEO_ID";
    public string noAdToast = "广告暂未准备好，请稍后再试哦~";

    Action backCall;
    int escapeTimes;
    // Use this for initialization
    void Start()
    {
        // Delayed by one second; until init runs, jo stays null.
        Invoke("init", 1.0f);
        //SDK初始化
    }
    void init()
    {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Argument order must match the activity's init method; isFullInters is passed after
        // VInterstitial_id, not in field order.
        jo.Call("init", APP_Name, isHorizontal, APP_ID_id, Banner_id,
            VInterstitial_id, isFullInters, VRewardVideo_id, noAdToast);
        // Loads are staggered 0.5, 1.0 and 1.5 seconds after init, that is 1.5, 2.0 and 2.5
        // seconds after Start.
        Invoke("InitBanner", 0.5f);
        Invoke("InitInter", 1.0f);
        Invoke("InitVideo", 1.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, so Exit runs repeatedly while Escape
        // stays down.
        if (Input.GetKey(KeyCode.Escape))
            Exit();
    }

    /// <summary>
    /// 加载banner
    /// </summary>
    public void InitBanner()
    {
        if (jo != null)
        {
            jo.Call("Load_BannerAd");
            Debug.Log("ad InitBanner");
        }
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public void ShowBanner()
    {
        if (jo != null)
        {
            jo.Call("Show_BannerAd");
            Debug.Log("ad ShowBanner");
        }
    }
    /// <summary>
    /// 隐藏banner
    /// </summary>
    public void HidBanner()
    {
        if (jo != null)
        {
            // Hiding calls the activity's Destroy_BannerAd rather than a separate hide method.
            jo.Call("Destroy_BannerAd");
            Debug.Log("ad HidBanner");
        }
    }

    /// <summary>
    /// 加载inter
    /// </summary>
    public void InitInter()
    {
        if (jo != null)
        {
            jo.Call("Load_IntersAd");
            Debug.Log("ad InitInter");
        }
    }

    /// <summary>
    /// 显示inter
    /// </summary>
    public void ShowInter()
    {
        if (jo != null)
        {
            jo.Call("Show_IntersAd");
            Debug.Log("ad ShowInter");
        }
    }

    /// <summary>
    /// 加载FullInters
    /// </summary>
    public void Load_FullIntersAd()
    {
        if (jo != null)
        {

        }
    }

    /// <summary>
    /// 显示FullInters
    /// </summary>
    public void Show_FullScreenIntersAd()
    {
        if (jo != null)
        {

        }
    }

    /// <summary>
    /// 加载video
    /// </summary>
    public void InitVideo()
    {
        if (jo != null)
        {
            // Passes this GameObject's name with the video load call.
            jo.Call("Load_VideoAd", gameObject.name);
            Debug.Log("ad InitVideo");
        }
    }
    /// <summary>
    /// 播放video
    /// </summary>
    public void ShowVideo(Action back)
    {
        if (jo != null)
        {
            // Each call replaces the stored callback, so only the most recent requester is called
            // back.
            backCall = back;
            jo.Call("Show_VideoAd");
            Debug.Log("ad ShowVideo");
        }
    }

    /// <summary>
    /// 回调
    /// </summary>
    public void VideoBackCall()
    {
        Debug.Log("aaaaaaaaaaaa");
        
        // Runs the callback stored by the latest ShowVideo; it is not cleared afterwards.
        backCall();
            
    }


    /// <summary>
    /// 调用登录界面
    /// </summary>
    public void Login()
    {

    }

    public void Exit()
    {
        
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        escapeTimes = 0;
    }
}

/*
 * Keeps one persistent ad front end across scene loads and forwards banner, interstitial and
 * rewarded-video requests to the MiAd component assigned in miad. Awake makes the first instance
 * the static instance and destroys any later copy, so callers go through instance. Reward and
 * full-screen callbacks are kept by the two register methods, while ShowRewardVideo hands its
 * callback straight to miad.
 */
using UnityEngine;
using System;
using System.Collections;

public class AdmobInterface : MonoBehaviour
{
    public static AdmobInterface instance;

    public enum BannerPosition
    {
        ABSOLUTE = 0,
        TOP_LEFT = 1,
        TOP_CENTER = 2,
        TOP_RIGHT = 3,
        MIDDLE_LEFT = 4,
        MIDDLE_CENTER = 5,
        MIDDLE_RIGHT = 6,
        BOTTOM_LEFT = 7,
        BOTTOM_CENTER = 8,
        BOTTOM_RIGHT = 9
    }
    [Header("Action")]
    public bool IsRewardVideoAvailable = true;
    public bool IsVideoAdsAvailable = true;
    public bool IsFullScreenAvailable = true;

    private void Awake()
    {
        // The first instance to wake becomes the shared one and survives scene loads; a copy that
        // arrives with a reloaded scene destroys its whole GameObject.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            if (instance != this)
            {
                Destroy(transform.gameObject);
            }
        }
    }

    public string bannerID;
    public string fullID;
    public string videoID;
    public BannerPosition bannerPosition;

    public MiAd miad;

    public bool IsBannerAvailable = false;   //横幅

    [HideInInspector]
    public Action OnCompletedRewardVideo;

    [HideInInspector]
    public Action OnFailedRewardVideo;

    [HideInInspector]
    public Action OnCompletedFullScreen;

    public int AdOnVideo = 0;

    public int AdOnFial = 0;

    bool IsRemoveAds = false;
    /// <summary>
    /// Replaces both reward callbacks with the given pair; passing null leaves that slot empty.
    /// </summary>
    public void RegisterEvent(Action OnCompleted, Action OnFailed)
    {
        OnCompletedRewardVideo = null;
        OnFailedRewardVideo = null;
        OnCompletedRewardVideo = OnCompleted;
        OnFailedRewardVideo = OnFailed;
    }

    /// <summary>
    /// Only the completion callback is kept; OnFailed is ignored.
    /// </summary>
    public void RegisterEventFullScreen(Action OnCompleted, Action OnFailed)
    {
        OnCompletedFullScreen = OnCompleted;
    }
    //显示横幅
    public void ShowBanner()
    {
        miad.ShowBanner();
    }

    //隐藏横幅
    public void HideBanner()
    {
        miad.HidBanner();
    }

    public void ShowRect()
    {
    }

    public void HiddenShowRect()
    {
    }
    //显示插屏
    public void ShowInterstitialIE()
    {
        miad.ShowInter();
        // AdOnFial counts interstitial requests and wraps: from 0 it goes to 1, 2, 3, and the call
        // that finds 3 resets it to 0, so it stays within 0 to 3.
        if (AdOnFial >= 3)
        {
            AdOnFial = 0;
        }
        else
        {
            AdOnFial++;
        }
    }
    
    public void RemoveBanner()
    {
    }
    // 插屏广告事件句柄
    public void onInterstitialEvent(string eventName, string msg)
    {
        print("onInterstitialEvent");
    }

    public GameObject LoadingMask
    {
        get
        {
            return loadingMask;
        }
    }

    //显示激励视频
    public void ShowRewardVideo(Action mback)
    {
        // The callback goes to miad, which stores it and runs it from its VideoBackCall;
        // OnCompletedRewardVideo is not used on this path.
        miad.ShowVideo(mback);
    }


    // 视频广告事件句柄
    void onRewardedVideoEvent(string eventName, string msg)
    {

    }

    Coroutine maskCoroutine;
    GameObject loadingMask;
    bool isFinished = false;
    IEnumerator ShowMask()
    {
        yield return new WaitForSeconds(4);
    }
}

/*
 * Drives the whole game through the host. Each test resets it in the constructor and sets prefs,
 * network or culture as needed; Play then registers the example scenes, boots and runs 0.1
 * simulated seconds. Assertions read scene objects by path under Canvas, loaded data through
 * GameDataManager, and the SDK calls the Android stub logged to Host.Log. Some tests reset and
 * play again within one test to check another language or saved setting.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

//从 [RuntimeInitializeOnLoadMethod] 启动，经登录进入游戏场景，对象同示例所搭
public class GameTests
{
    public GameTests() => Host.Reset(typeof(UIGameManager).Assembly);

    static void Play(string culture = "en-US")
    {
        // The stub's Application.systemLanguage follows CurrentUICulture, so the culture chosen
        // here picks the game's language.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Scenes.Register();
        Host.Boot();
        // 0.1 s runs five 0.02 s frames, which is enough for sign-in and the switch to the game
        // scene.
        Host.Step(0.1);
    }

    static Transform Canvas => GameObject.Find("Canvas").transform;
    static SectionData Section(int json, int section) => GameDataManager.Instance.jsonDataList[json].stage[0].section[section];

    [Fact]
    public void StartSignsInAndKeepsOnlineAcrossScenes()
    {
        Scenes.Register();
        Host.Boot();
        Assert.NotNull(GameObject.Find("MiOnline"));
        // After one frame the SDK init call is logged but the game scene is not built yet; after a
        // further 0.1 s, UIGameManager has woken.
        Host.Step(0.02);
        Assert.Contains("com.norralor.mionlinely.MiOnlineSDKFragment.init()", Host.Log);
        Assert.Null(UIGameManager._instance);
        Host.Step(0.1);
        Assert.NotNull(UIGameManager._instance);
        Assert.True(MiOnline.instance != null);
        // Escape in the game scene reaches the MiOnline object kept from Init, which logs the SDK
        // exit call.
        Host.Press(KeyCode.Escape);
        Assert.Contains("com.norralor.mionlinely.MiOnlineSDKFragment.exit()", Host.Log);
    }

    [Fact]
    public void BootRestoresSavedStateAndLoadsContentInTheSystemLanguage()
    {
        PlayerPrefs.SetInt(PersonData.isBuy, 1);
        PlayerPrefs.SetInt(PersonData.isShow, 1);
        // The zh-CN culture loads Chinese content for both stages, and the prefs set above are
        // read back in UIGameManager.Awake.
        Play("zh-CN");
        Assert.True(UIGameManager._instance.isBuy == 1 && UIGameManager._instance.isShow == 1);
        Assert.Equal(2, GameDataManager.Instance.stageConfig.stageNum);
        Assert.Equal("雨夜里谁的鞋是干的？", Section(0, 0).question);
        Assert.Equal("这封信是谁写的？", Section(1, 0).question);

        // A second reset within one test clears prefs and static data, so the en-US run loads
        // everything again.
        Host.Reset(typeof(UIGameManager).Assembly);
        Play("en-US");
        Assert.Equal("Who wrote the letter?", Section(1, 0).question);
        // Empty text adds nothing: UpdateData returns 0 and the list keeps its two files.
        Assert.Equal(0, GameDataManager.Instance.UpdateData(""));
        Assert.Equal(2, GameDataManager.Instance.jsonDataList.Count);
    }

    [Fact]
    public void LocalizationFollowsLanguageAndLabelsTranslateWhenShown()
    {
        Play("ja-JP");
        LocalizationManager strings = LocalizationManager.GetInstance;
        Assert.Equal("閉じる", strings.GetValue("Close"));
        // An unknown key gives null rather than the key itself.
        Assert.Null(strings.GetValue("NoSuchKey"));
        Assert.Equal("読み込み中…", strings.GetValue("Loading"));
        GameObject review = Canvas.Find("ReviewPanel").gameObject;
        // Activating the panel wakes its labels, and one frame later the ReviewBtn caption reads
        // in Japanese.
        review.SetActive(true);
        Host.Step(0.02);
        Assert.Equal("レビューする", review.transform.Find("bg/ReviewBtn/Text").GetComponent<Text>().text);

        Host.Reset(typeof(UIGameManager).Assembly);
        Play("ru-RU");
        Assert.Equal("Закрыть", LocalizationManager.GetInstance.GetValue("Close"));
        Assert.Equal("Кто написал письмо?", Section(1, 0).question);

        Host.Reset(typeof(UIGameManager).Assembly);
        // A saved "Language" value wins over the ja-JP culture.
        PlayerPrefs.SetString("Language", "English");
        Play("ja-JP");
        Assert.Equal("Close", LocalizationManager.GetInstance.GetValue("Close"));
    }

    [Fact]
    public void PanelsShowHideAndAd2PanelCloses()
    {
        Play();
        BasePanel panel = Canvas.Find("BasePanel").GetComponent<BasePanel>();
        GameObject ad2 = Canvas.Find("Ad2Panel").gameObject;
        // Ad2Panel is already hidden once the game scene is up, before any test step.
        Assert.False(ad2.activeSelf);

        panel.Show();
        CanvasGroup group = panel.GetComponent<CanvasGroup>();
        Assert.True(panel.IsShow && group.alpha == 1 && group.blocksRaycasts);
        panel.Hide();
        // Hide sets alpha to 0 and stops raycasts, the reverse of Show.
        Assert.False(panel.IsShow || group.alpha != 0 || group.blocksRaycasts);

        ad2.SetActive(true);
        // Invoking onClick runs the listeners as a tap would, and the close button deactivates the
        // panel.
        ad2.transform.Find("bg/CloseBtn").GetComponent<Button>().onClick.Invoke();
        Assert.False(ad2.activeSelf);
    }

    [Fact]
    public void HintAndAnswerShowTheCurrentSection()
    {
        // The saved id selects section 1 of stage 0 in file 0 before the game starts.
        PlayerPrefs.SetInt(PersonData.CurrentSectionId, 1);
        Play();
        UIGameManager._instance.OpenHit();
        UIGameManager._instance.OpenAnswer();
        Assert.Equal("Count where the hands stopped.", UIGameManager._instance.hintText.text);
        Assert.Equal("Eleven.", UIGameManager._instance.answerText.text);
        Assert.True(Section(0, 1).isHint);
    }

    [Fact]
    public void WaitPanelHidesAfterFiveSecondsOrOnTheStoresAnswer()
    {
        Play();
        IAPManager iap = Canvas.Find("IAPManager").GetComponent<IAPManager>();
        iap.ShowWaitPanel();
        Host.Step(3);
        // The first call was at 0.1 s and this one at 3.1 s restarts the five-second timer, so the
        // panel is still up at 8.0 s and gone by 8.2 s.
        iap.ShowWaitPanel();
        Host.Step(4.9);
        Assert.True(iap.waitPanel.activeSelf);
        Host.Step(0.2);
        Assert.False(iap.waitPanel.activeSelf);

        iap.ShowWaitPanel();
        // A failed purchase hides the panel at once.
        iap.OnPurchaseFailed(new Product(), PurchaseFailureReason.UserCancelled);
        Assert.False(iap.waitPanel.activeSelf);

        // Going by the texts, removal saves and applies the bought flag and fills in the hint and
        // answer of section 0.
        iap.OnPurchaseRemove(new Product());
        Assert.Equal(1, PlayerPrefs.GetInt(PersonData.isBuy));
        Assert.Equal(1, UIGameManager._instance.isBuy);
        Assert.Equal("Look at the footprints by the door.", UIGameManager._instance.hintText.text);
        Assert.Equal("The butler's: he never went out.", UIGameManager._instance.answerText.text);
    }

    [Fact]
    public void ReviewOpensTheCommentPageOnceAndNoThanksOnlyHides()
    {
        Play();
        GameObject review = Canvas.Find("ReviewPanel").gameObject;
        Assert.False(review.activeSelf);
        string opened = "com.norralor.mionlinely.MiOnlineSDKFragment.OpenWebUrl(market://details?id=com.example.inference)";
        review.SetActive(true);
        review.transform.Find("bg/NoThanksBtn").GetComponent<Button>().onClick.Invoke();
        Assert.False(review.activeSelf);
        Assert.DoesNotContain(opened, Host.Log);
        // ReviewBtn is pressed twice, yet the comment page opens only once and isShow is saved as
        // 1.
        for (int i = 0; i < 2; i++)
        {
            review.SetActive(true);
            review.transform.Find("bg/ReviewBtn").GetComponent<Button>().onClick.Invoke();
            Assert.False(review.activeSelf);
        }
        Assert.Single(Host.Log, opened);
        Assert.Equal(1, PlayerPrefs.GetInt(PersonData.isShow));
    }

    [Theory]
    [InlineData(NetworkReachability.NotReachable, 0, true)]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, 0, false)]
    [InlineData(NetworkReachability.NotReachable, 1, false)]
    public void NoNetworkShowsOnlyOfflineAndUnbought(NetworkReachability reachability, int bought, bool shown)
    {
        Host.Reachability = reachability;
        PlayerPrefs.SetInt(PersonData.isBuy, bought);
        Play();
        // The NetConnect label ends up under EndPos when shown and under StartPos otherwise.
        Transform net = Canvas.Find(shown ? "EndPos/NetConnect" : "StartPos/NetConnect");
        Assert.Equal(shown, net.gameObject.activeSelf);
        // NotNet is still hidden at 9.9 s, and in the offline, unbought case it is shown by 10.1
        // s.
        Host.Step(9.8);
        Assert.False(Canvas.Find("NotNet").gameObject.activeSelf);
        Host.Step(0.2);
        Assert.Equal(shown, Canvas.Find("NotNet").gameObject.activeSelf);
    }

    [Fact]
    public void TestBakesTheLoadedDataIntoItsAssets()
    {
        Play();
        Test bake = new GameObject("Test").AddComponent<Test>();
        bake.jsonData = new JsonDataGrounp();
        bake.stageConfig = new StageDataGrounp { stageConfig = new List<StageConfigData>() };
        Host.Step(0.02);
        // Assert.Same checks identity: one frame later the component has put GameDataManager's own
        // list and config objects into the two assets.
        Assert.Same(GameDataManager.Instance.jsonDataList, bake.jsonData.jsonDataGrounp);
        Assert.Same(GameDataManager.Instance.stageConfig, Assert.Single(bake.stageConfig.stageConfig));
    }

    [Fact]
    public void XiaomiAdsInitialiseLoadAndCallBack()
    {
        Play();
        AdmobInterface ads = AdmobInterface.instance;
        // By 2.6 s the Xiaomi init and the video load, aimed at the AdManager object, are both
        // logged.
        Host.Step(2.6);
        Assert.Contains(Host.Log, line => line.EndsWith(".init(他也是我男朋友, false, YOUR_MI_APP_ID, YOUR_MI_BANNER_ID, YOUR_MI_INTERSTITIAL_ID, false, YOUR_MI_REWARD_VIDEO_ID, 广告暂未准备好，请稍后再试哦~)"));
        Assert.Contains(Host.Log, line => line.EndsWith(".Load_VideoAd(AdManager)"));
        List<int> counts = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            ads.ShowInterstitialIE();
            counts.Add(ads.AdOnFial);
        }
        // AdOnFial climbs 1, 2, 3 over the first three calls and the fourth brings it back to 0.
        Assert.Equal(new[] { 1, 2, 3, 0 }, counts);
        bool rewarded = false;
        // The SDK stub replies one frame later, which is when the reward callback runs.
        ads.ShowRewardVideo(() => rewarded = true);
        Host.Step(0.02);
        Assert.True(rewarded);
        System.Action completed = () => { }, failed = () => { };
        ads.RegisterEvent(completed, failed);
        Assert.True(ads.OnCompletedRewardVideo == completed && ads.OnFailedRewardVideo == failed);

        // Reloading Init builds another AdManager, yet only the first AdmobInterface remains
        // active.
        SceneManager.LoadScene("Init");
        Host.Step(0.1);
        Assert.Same(ads, Assert.Single(Object.FindObjectsOfType<AdmobInterface>()));
    }

    [Fact]
    public void ToutiaoAdsRewardSplashAndDoubleEscape()
    {
        Play();
        TtadManager tt = AdmobInterface.instance.GetComponent<TtadManager>();
        Host.Step(1);
        Assert.Contains(Host.Log, line => line.EndsWith(".Init_Banner600_500(0, 0, 0, 200)"));
        int rewards = 0;
        tt.ShowRewardADClick(() => rewards++);
        Host.Step(0.1);
        Assert.Equal(1, rewards);
        // The splash stub replies "skip" on the next frame, after which the Init scene is loaded.
        tt.ShowSplash();
        Host.Step(0.1);
        Assert.Contains("LoadScene Init", Host.Log);

        // Holding Escape for five frames counts as one press, since GetKeyDown is true only on its
        // first frame. A press 2 s later only shows the toast again, while the press after a
        // further 1 s quits.
        Host.Press(KeyCode.Escape, 5);
        Assert.False(Host.quit);
        Host.Step(2);
        Host.Press(KeyCode.Escape);
        Assert.False(Host.quit);
        Assert.Equal(2, Host.Log.FindAll(line => line.EndsWith(".makeToast(再次按下返回退出!)")).Count);
        Host.Step(1);
        Host.Press(KeyCode.Escape);
        Assert.True(Host.quit);
    }
}

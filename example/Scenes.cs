// 宿主示例：两个场景里的对象（相当于场景文件），按构建顺序注册；字段在对象激活前设好
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two build methods stand in for scene files, and Register's order is the build index used by
/// SceneManager.LoadScene(int): "Init" is 0 and "Inference Game" is 1.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.AddScene("Init", BuildInit);
        Host.AddScene("Inference Game", BuildGame);
    }

    //登录场景：在线 SDK，两个渠道的广告放在同一个对象上
    static void BuildInit()
    {
        GameObject online = Make("MiOnline", null);
        online.AddComponent<MiOnline>();
        GameObject ads = Make("AdManager", null);
        // One object carries AdmobInterface, MiAd and TtadManager, and miad points at the MiAd
        // beside it. None of them has woken yet, because the root is still inactive.
        ads.AddComponent<AdmobInterface>().miad = ads.AddComponent<MiAd>();
        ads.AddComponent<TtadManager>();
        // Awake for these scripts runs only at these two calls, and MiOnline's runs before the ad
        // scripts'.
        online.SetActive(true);
        ads.SetActive(true);
    }

    //游戏场景
    static void BuildGame()
    {
        // The canvas root stays inactive until the end of this method, so no child script wakes
        // while its fields are being set.
        Transform canvas = Make("Canvas", null).transform;
        UIGameManager manager = Make("UIGameManager", canvas).AddComponent<UIGameManager>();
        manager.hintText = Make("HintText", canvas).AddComponent<Text>();
        manager.answerText = Make("AnswerText", canvas).AddComponent<Text>();
        manager.commentUrl = "market://details?id=com.example.inference";

        GameObject review = Make("ReviewPanel", canvas);
        Transform reviewBg = Make("bg", review.transform).transform;
        MakeButton("NoThanksBtn", reviewBg, "NoThanks");
        MakeButton("ReviewBtn", reviewBg, "Review");
        review.AddComponent<ReviewPanel>();
        GameObject ad2 = Make("Ad2Panel", canvas);
        MakeButton("CloseBtn", Make("bg", ad2.transform).transform, "Close");
        ad2.AddComponent<Ad2Panel>();
        Make("BasePanel", canvas).AddComponent<BasePanel>();

        GameObject waitPanel = MakeLabel("WaitPanel", canvas, "Wait");
        // WaitPanel is hidden on its own, so activating the canvas later leaves its scripts
        // unwoken until the panel is shown.
        waitPanel.SetActive(false);
        Make("IAPManager", canvas).AddComponent<IAPManager>().waitPanel = waitPanel;
        GameObject notNet = MakeLabel("NotNet", canvas, "NoNet");
        notNet.SetActive(false);
        Make("Inter", canvas).AddComponent<Inter>().notNet = notNet;
        GameObject netConnect = MakeLabel("NetConnect", canvas, "NoNet");
        NetConnect net = netConnect.AddComponent<NetConnect>();
        net.startPos = Make("StartPos", canvas).transform;
        net.endPos = Make("EndPos", canvas).transform;
        // Activating the canvas wakes every child script that is active, now that all fields above
        // are in place.
        canvas.gameObject.SetActive(true);
    }

    //根对象先不激活，设好字段后再激活
    static GameObject Make(string name, Transform parent)
    {
        GameObject gameObject = new GameObject(name);
        // Only roots are deactivated; children stay active themselves and show as soon as their
        // root is activated.
        if (parent == null) gameObject.SetActive(false);
        gameObject.transform.SetParent(parent, false);
        return gameObject;
    }

    //带本地化的文字
    static GameObject MakeLabel(string name, Transform parent, string caption)
    {
        GameObject label = Make(name, parent);
        // The caption is a key such as "Review"; the tests show the label's text replaced by its
        // translation once the label is shown.
        label.AddComponent<Text>().text = caption;
        label.AddComponent<LocalizationText>();
        return label;
    }

    static void MakeButton(string name, Transform parent, string caption)
    {
        Make(name, parent).AddComponent<Button>();
        // Find takes the first child with that name, so the label lands under the button just made
        // only if no earlier sibling shares its name.
        MakeLabel("Text", parent.Find(name), caption);
    }
}

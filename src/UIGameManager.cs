/// <summary>
/// @Purpose:游戏界面管理
/// </summary>
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game-scene controller: _instance holds the one that woke last, and its Text fields and
/// commentUrl are set by the scene before Awake runs.
/// </summary>
public class UIGameManager : MonoBehaviour
{
    public static UIGameManager _instance;
    //购买状态
    public int isBuy;
    //是否已评论
    public int isShow;
    //是否打开提示
    public bool openHit;
    //提示、答案文本
    public Text hintText;
    public Text answerText;
    //商店评论页地址
    public string commentUrl;

    private void Awake()
    {
        _instance = this;
        // Flags that were never saved read 0, the PlayerPrefs default.
        isBuy = PlayerPrefs.GetInt(PersonData.isBuy);
        isShow = PlayerPrefs.GetInt(PersonData.isShow);
        LocalizationManager.GetInstance.Init();
        StartCoroutine(LocalizationManager.GetInstance.Read());
        //关卡数据跨场景保留，只读一次
        if (GameDataManager.Instance.stageConfig == null)
        {
            LoadData();
        }
    }

    /// <summary>
    /// 读取关卡配置，再按语言读取每关内容
    /// </summary>
    private void LoadData()
    {
        GameDataManager.Instance.UpdateStageNum(Resources.Load<TextAsset>("stageConfig").text);
        string language = LocalizationManager.GetInstance.language;
        foreach (UseStageData stage in GameDataManager.Instance.stageConfig.stage)
        {
            // Cn when the language equals LocalizationManager.chinese, Ru for "Russian", and En
            // for every other language.
            string path = language == LocalizationManager.chinese ? stage.CnStagePath : language == "Russian" ? stage.RuStagePath : stage.EnStagePath;
            // One file is loaded per configured stage, in config order.
            GameDataManager.Instance.UpdateData(Resources.Load<TextAsset>(path).text);
        }
    }

    /// <summary>
    /// 当前节
    /// </summary>
    private SectionData CurrentSection()
    {
        // Unsaved ids read 0, so a fresh game shows section 0 of stage 0 in file 0; for example,
        // CurrentSectionId 1 picks section 1 of that stage. An id past the end throws.
        return GameDataManager.Instance.jsonDataList[PlayerPrefs.GetInt(PersonData.CurrentJsonId)]
            .stage[PlayerPrefs.GetInt(PersonData.CurrentStageId)].section[PlayerPrefs.GetInt(PersonData.CurrentSectionId)];
    }

    /// <summary>
    /// 显示提示
    /// </summary>
    public void OpenHit()
    {
        SectionData section = CurrentSection();
        // The flag is set on the loaded section object itself, so later reads of GameDataManager's
        // data see it.
        section.isHint = true;
        hintText.text = section.hint;
    }

    /// <summary>
    /// 显示答案
    /// </summary>
    public void OpenAnswer()
    {
        answerText.text = CurrentSection().answer;
    }

    /// <summary>
    /// 打开商店评论页
    /// </summary>
    public void Comment()
    {
        // Relies on MiOnline.instance, which is set up in the Init scene before this one.
        MiOnline.instance.OpenWebUrl(commentUrl);
    }
}

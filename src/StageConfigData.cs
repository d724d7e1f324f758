/// <summary>
/// @Purpose:Json文件的数据类型体现
/// </summary>
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 读取
/// Json文件的根数据
/// </summary>
[System.Serializable]
public class StageConfigData
{
    /// <summary>
    /// JsonUtility maps JSON keys to these names; each UseStageData selects a level JSON path per
    /// language.
    /// </summary>
    public int stageNum;

    [SerializeField]
    public List<UseStageData> stage;
}

/// <summary>
/// json文件中的章节
/// </summary>
[System.Serializable]
public class UseStageData
{
    //关卡编号
    public int stageId;
    //json地址
    /// <summary>
    /// 主题为中文 跳转json文件地址
    /// </summary>
    public string CnStagePath;
    /// <summary>
    /// 改为英语 跳转json文件地址
    /// </summary>
    public string EnStagePath;
    /// <summary>
    /// 改为俄语 跳转json文件地址
    /// </summary>
    public string RuStagePath;
    //串联章节数量
    public int sectionNum;
}

/// <summary>
/// @Purpose:Json文件的数据类型体现
/// </summary>
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 读取
/// Json文件的根数据
/// </summary>
/// 
[System.Serializable]
public class JsonData
{
    /// <summary>
    /// JsonUtility matches JSON keys to field names here and in StageData and SectionData, so
    /// renaming a field silently leaves its data at the default value on load.
    /// </summary>
    [SerializeField]
    public List<StageData> stage; 
}
/// <summary>
/// json文件中的章节
/// </summary>
[System.Serializable]
public class StageData
{
    //关卡编号
    public int stageId;
    //关卡名称
    public string stageName;
    //插画位置
    public string illust;
    //连击组合
    [SerializeField]
    public List<SectionData> section;
    //是否启用
    public bool isStageOpen;
}
/// <summary>
/// 续读关卡里面的节数据结构
/// </summary>
[System.Serializable]
public class SectionData
{
    //节编号
    public int sectionId;
    //节名称
    public string sectionName;
    //问题
    public string question;
    //回答
    public string answer;
    //提示
    public string hint;
    //完整回答图片区域
    public int answer_x;
    public int answer_y;
    public int answer_w;
    public int answer_h;
    //完整回答图片路径
    public string answer_image;
    //是否领取提示
    public bool isHint;
    //存在第一章才有解锁机制
    public bool isSectionOpen;
    //当前是否达成完美
    public bool isPrefect;
}

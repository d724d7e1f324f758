/*
 * Lazily created singleton holding parsed level data. Each UpdateData call parses one config JSON
 * string and appends the result to jsonDataList, while UpdateStageNum replaces stageConfig with
 * the parsed stage configuration. Both return 1 after parsing and 0 for null or empty input,
 * leaving stored data untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDataManager
{
    private static GameDataManager m_instance;
    /// <summary>
    /// 存储configjson文件中的数据
    /// </summary>
    [SerializeField]
    public List<JsonData> jsonDataList = new List<JsonData>();
    private JsonData jsonData = new JsonData();
    /// <summary>
    /// 存储stageConfigjson文件中的数据
    /// </summary>
    [SerializeField]
    public StageConfigData stageConfig;


    public static GameDataManager Instance
    {
        get
        {
            if(m_instance == null)
            {
                m_instance = new GameDataManager();
            }
            return m_instance;
        }
    }
    /// <summary>
    /// 更新关卡（config表中数据）
    /// </summary>
    public int UpdateData(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return 0;
        }
        // jsonData keeps only the last parsed object, while the list holds every call's result, so
        // loading the same JSON twice adds two entries.
        jsonData = JsonUtility.FromJson<JsonData>(json);
        jsonDataList.Add(this.jsonData);
        return 1;
    }
    /// <summary>
    /// 更新关卡（stageconfig表中数据）
    /// </summary>
    /// <param name="json"></param>
    /// <returns></returns>
    public int UpdateStageNum(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return 0;
        }
        //记录下当前的关卡数据,关卡名称
        stageConfig = JsonUtility.FromJson<StageConfigData>(json);
        return 1;
    }
}

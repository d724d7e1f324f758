/*
 * Copies loaded data from GameDataManager into the two assigned ScriptableObject assets at Start:
 * the config list is assigned by reference, while each run appends the current stageConfig as one
 * more entry.
 */
using System.Collections.Generic;
using UnityEngine;
public class Test : MonoBehaviour
{
    public JsonDataGrounp jsonData;
    public StageDataGrounp stageConfig;
    void Start()
    {
        Init();
    }
    public void Init()
    {
        JsonData();
        StageConfig();
    }
    public void JsonData()
    {
        List<JsonData> info = GameDataManager.Instance.jsonDataList;
        jsonData.jsonDataGrounp = info;
    }
    public void StageConfig()
    {
        
            stageConfig.stageConfig.Add(GameDataManager.Instance.stageConfig);
        
    }
}

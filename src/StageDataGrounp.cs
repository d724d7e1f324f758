using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// ScriptableObject asset holding StageConfigData entries that Test appends to.
/// </summary>
public class StageDataGrounp : ScriptableObject
{
    [SerializeField]
    public List<StageConfigData> stageConfig;
}

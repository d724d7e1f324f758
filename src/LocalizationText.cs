/// <summary>
/// @Purpose:运行时查询字符串，返回对应内容
/// </summary>
using UnityEngine;
using UnityEngine.UI;

public class LocalizationText : MonoBehaviour
{
    //开局时调用一次
    void Start()
    {
        // The editor text serves as the lookup key; an unknown key sets the text to null.
        string str = GetComponent<Text>().text;
        GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(str);
    }
}

/// <summary>
/// @Purpose:本地化语言处理
/// </summary>
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class LocalizationManager
{
    private static LocalizationManager _instance;
  
    public const string chinese = "Chinese";
    public const string english = "English";
    const string japanese = "Japanese";
    const string russian = "Russian";
    public string language;
    //存储字段
   Dictionary<string, string> dic = new Dictionary<string, string>();

    //单例化
    public static LocalizationManager GetInstance {

        get
        {
            if (_instance==null)
            {
                _instance = new LocalizationManager();
            }
            return _instance;
        
        }
    
    }
    /// <summary>
    /// Maps the system language to a resource name: both Chinese variants give Chinese, Japanese
    /// and Russian give their own names, and any other language falls back to English.
    /// </summary>
    public static  string GetLanguage()
    {
        //中文环境
        if (Application.systemLanguage==SystemLanguage.Chinese)
        {
          
            return chinese;
       
        }
        else if(Application.systemLanguage==SystemLanguage.ChineseSimplified)
        {
            return chinese;
            
        }
        else if(Application.systemLanguage==SystemLanguage.Japanese)
        {
           
            return japanese;
        }
        else if(Application.systemLanguage==SystemLanguage.Russian)
        {
           
            return russian;
        }
        else
        {
           
            return english;
        }
        
    }
    ////解析文件/////
    public void Init()
    {
        //清除
        dic.Clear();
        // A saved Language preference wins; an empty or missing one falls back to the system
        // language.
        language = string.IsNullOrEmpty(PlayerPrefs.GetString("Language")) ? GetLanguage() : PlayerPrefs.GetString("Language");

        // The chosen name is loaded from Resources as a TextAsset with one key=value pair per
        // line; a missing resource makes the .text access throw.
        string[] lines = Resources.Load<TextAsset>(language).text.Split('\n');
        foreach (string line in lines)
        {
            if (line!=null)
            {
                // Lines split on every '=', so for a=b=c only b is kept as the value; a line
                // without '=' is skipped, and for a duplicate key the first occurrence wins.
                string[] values = line.Split('=');
                if (values.Length > 1 && !dic.ContainsKey(values[0]))
                {
                    dic.Add(values[0], values[1]);
                }
            }
        }
    }
    /// <summary>
    /// 查询本地化字符串
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>对应的字符串</returns>
    public string GetValue(string key)
    {
        // Unknown keys return null, so callers that assign the result get null text.
        if (!dic.ContainsKey(key))
        {
            return null;
        }

        string value = null;
        dic.TryGetValue(key, out value);
        return value;
    }

    public IEnumerator Read()
    {
        // Reads the same key=value format from StreamingAssets under the current language name,
        // adding only keys not yet present, so entries loaded by Init take precedence; Init should
        // run first so language is set.
        UnityWebRequest request = UnityWebRequest.Get(Application.streamingAssetsPath+ "/" + language);
        yield return request.SendWebRequest();
        string[] lines = (request.downloadHandler.text).Split('\n');
        foreach (string line in lines)
        {
            if (line!=null)
            {
                string[] values = line.Split('=');
                if (values.Length > 1 && values[0]!=null&&!dic.ContainsKey(values[0]))
                {
                    dic.Add(values[0], values[1]);
                }
            }
        }
        request.Dispose();
    }

}

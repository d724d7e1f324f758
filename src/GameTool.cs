/// <summary>
/// @Purpose:游戏通用工具类
/// </summary>
using UnityEngine;
using System.IO;

public class GameTool   
{
    /// <summary>
    /// Serialises data with JsonUtility and overwrites the file; a missing file is created empty
    /// first, and Dispose closes that handle before WriteAllText opens it.
    /// </summary>
    public static void Save<T>(string path, T data)
    {
        if (!File.Exists(path))
        {
            File.Create(path).Dispose();
        }

        string content = JsonUtility.ToJson(data);
        File.WriteAllText(path, content);
    }
    public static T GetData<T>(string path)
    {
        string content = File.ReadAllText(path);
        return JsonUtility.FromJson<T>(content);
    }
}

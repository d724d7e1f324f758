// Stand-in for the Unity engine: Application、Screen、Input、Debug、PlayerPrefs、JsonUtility、Resources
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
    public enum SystemLanguage { Chinese, ChineseSimplified, English, Japanese, Russian }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public enum KeyCode { Escape }

    public static class Application
    {
        //由当前界面文化决定：zh 简体中文，ja 日语，ru 俄语，其余英语
        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
        {
            "zh" => SystemLanguage.ChineseSimplified,
            "ja" => SystemLanguage.Japanese,
            "ru" => SystemLanguage.Russian,
            _ => SystemLanguage.English,
        };

        //宿主没设时，看有没有在用的非回环网卡
        public static NetworkReachability internetReachability => Host.Reachability ??
            (NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);

        public static string streamingAssetsPath => Path.Combine(Host.GameFolder, "StreamingAssets");

        public static void Quit() => Host.quit = true;
    }

    //竖屏 1080 x 1920
    public static class Screen
    {
        /// <summary>
        /// Always 1920, unlike Unity, which reports the current screen or window height.
        /// </summary>
        public static int height => 1920;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
        //按下的那一帧
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && Host.frame == Host.keyFrame;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Host.Log.Add(message?.ToString());
        }
    }

    //存在内存里
    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory and cleared by Host.Reset, unlike Unity, which saves the values to
        /// disk across runs.
        /// </summary>
        internal static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) ? (int)value : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out object value) ? (string)value : "";
        public static void SetString(string key, string value) => prefs[key] = value;
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Public properties are read and written too, unlike Unity's JsonUtility, which handles
        /// serializable fields only.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        //游戏程序集旁 Resources/ 下去掉扩展名后路径为 path 的文件
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(Host.GameFolder, "Resources");
            string file = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .FirstOrDefault(f => Path.ChangeExtension(Path.GetRelativePath(folder, f), null).Replace('\\', '/') == path);
            return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
        }
    }
}

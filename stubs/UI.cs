// Stand-in for the Unity engine: UnityEngine.UI 的 Button 与 Text，SceneManager，UnityWebRequest
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        //点击即 onClick.Invoke()
        public class ButtonClickedEvent
        {
            List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() => listeners.ForEach(call => call());
        }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.LoadScene(Host.scenes.FindIndex(s => s.scene == sceneName));
        public static void LoadScene(int sceneBuildIndex) => Host.LoadScene(sceneBuildIndex);
    }
}

namespace UnityEngine.Networking
{
    //只读本地文件
    public class UnityWebRequest : IDisposable
    {
        string uri;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri) => new UnityWebRequest { uri = uri };

        /// <summary>
        /// Reads uri as a local file path at once and returns the handler, unlike Unity, which
        /// returns an asynchronous operation.
        /// </summary>
        public object SendWebRequest()
        {
            downloadHandler.text = File.ReadAllText(uri);
            return downloadHandler;
        }

        //本地文件读完即关，无可释放
        public void Dispose() { }
    }

    public class DownloadHandler
    {
        public string text;
    }
}

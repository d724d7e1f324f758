// Stand-in for the Android side behind Unity's AndroidJavaClass bridge (ad and sign-in SDKs):
// 每次调用打印方法与参数；SDK 的回调像 UnitySendMessage 一样，下一帧发给调用里给出名字的对象
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static Dictionary<string, string> targets = new Dictionary<string, string>();
        protected string className;
        string instanceName;

        void Print(string methodName, object[] args) => Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");

        public void Call(string methodName, params object[] args)
        {
            Print(methodName, args);
            switch (methodName)
            {
                case "Load_VideoAd":
                case "Init_VRewardVideo":
                    targets[methodName] = (string)args[0];
                    break;
                case "Show_VideoAd":
                    Send(targets.GetValueOrDefault("Load_VideoAd"), "VideoBackCall");
                    break;
                case "VRewardVideo":
                    Send(targets.GetValueOrDefault("Init_VRewardVideo"), "TestBackCall");
                    break;
                case "Splash":
                    Send((string)args[0], "skip");
                    break;
                case "init" when instanceName != null:
                    Send(instanceName, "showSuccess");
                    Send(instanceName, "loginSuccess");
                    break;
            }
        }

        static void Send(string target, string method) => Host.messages.Add((Host.frame + 1, target, method));

        /// <summary>
        /// Every static call here returns a new object that carries its first argument as the name
        /// to send SDK callbacks to, unlike Unity, which calls the Java method and returns its
        /// result.
        /// </summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            return (T)(object)new AndroidJavaObject { className = className, instanceName = (string)args[0] };
        }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) => this.className = className;
    }
}

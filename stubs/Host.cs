// Stand-in for the Unity engine: 宿主一侧（示例与测试）——场景注册、启动、按模拟时间走帧、按键、网络状态
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine
{
    public static class Host
    {
        public const double deltaTime = 0.02;
        public static readonly List<string> Log = new List<string>();
        public static NetworkReachability? Reachability;
        internal static Assembly game;
        internal static double time;
        internal static int frame;
        internal static int keyFrame;
        public static bool quit { get; internal set; }
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> invokes = new List<Coroutine>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(string scene, Action build)> scenes = new List<(string, Action)>();
        internal static List<(int frame, string target, string method)> messages = new List<(int, string, string)>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        internal static string GameFolder => Path.GetDirectoryName(game.Location);

        //新的一次运行：清空场景、对象、存档与时间，游戏程序集的静态字段回到初值
        public static void Reset(Assembly gameAssembly)
        {
            game = gameAssembly;
            objects.Clear(); invokes.Clear(); coroutines.Clear(); scenes.Clear(); messages.Clear(); keys.Clear(); Log.Clear();
            PlayerPrefs.prefs.Clear();
            time = 0; frame = 0; quit = false; Reachability = null;
            foreach (Type type in game.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                {
                    field.SetValue(null, null);
                }
                if (type.TypeInitializer == null) continue;
                //重新执行静态构造（同进入 Play 时的域重载）
                DynamicMethod cctor = new DynamicMethod("cctor", null, null, type.Module, true);
                ILGenerator il = cctor.GetILGenerator();
                il.Emit(OpCodes.Call, type.TypeInitializer);
                il.Emit(OpCodes.Ret);
                cctor.Invoke(null, null);
            }
        }

        //按构建顺序注册场景
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        //执行游戏程序集里的 [RuntimeInitializeOnLoadMethod]
        public static void Boot()
        {
            foreach (MethodInfo method in game.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            {
                if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))) method.Invoke(null, null);
            }
        }

        //走 seconds 模拟秒，或直到 Application.Quit
        public static void Step(double seconds)
        {
            double end = time + seconds - 1e-9;
            while (!quit && time < end) Frame();
        }

        //按下一个键，持续 frames 帧
        public static void Press(KeyCode key, int frames = 1)
        {
            keys.Add(key);
            keyFrame = frame + 1;
            for (int i = 0; i < frames; i++) Frame();
            keys.Clear();
        }

        internal static void Frame()
        {
            frame++;
            time += deltaTime;
            foreach (var message in messages.Where(m => m.frame <= frame).ToList())
            {
                messages.Remove(message);
                SendMessage(message.target, message.method);
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started)) behaviour.Call("Update");
            foreach (Coroutine invoke in invokes.Where(i => i.wake <= time).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.owner != null) invoke.owner.Call(invoke.name);
            }
            foreach (Coroutine coroutine in coroutines.Where(c => c.wake <= time && c.frame <= frame).ToList())
            {
                if (coroutines.Contains(coroutine)) Resume(coroutine);
            }
        }

        //激活中、已 Awake 的脚本，逐个取时再查一次，帧中被销毁或隐藏的跳过
        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(b => b != null && b.awoken && b.gameObject.activeInHierarchy);

        internal static Coroutine Run(Coroutine coroutine)
        {
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        //WaitForSeconds 等那么久，其它 yield 等一帧
        static void Resume(Coroutine coroutine)
        {
            if (coroutine.owner == null || !coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            // A yielded Coroutine waits only one frame here, unlike Unity, which waits for that
            // coroutine to finish.
            coroutine.wake = time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
            coroutine.frame = frame + 1;
        }

        //对象刚激活时，尚未 Awake 的脚本（含子物体）执行 Awake
        internal static void Wake(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                if (!gameObject.destroyed) behaviour.Call("Awake");
            }
            foreach (Transform child in gameObject.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Destroy(Object obj)
        {
            // Takes effect at once: the object equals null and leaves the lists now, unlike Unity,
            // which delays destruction until after the current Update loop.
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            objects.Remove(gameObject);
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            foreach (Transform child in gameObject.transform.children.ToList()) Destroy(child.gameObject);
        }

        //UnitySendMessage：调用该名字对象上所有脚本的同名方法
        internal static void SendMessage(string target, string method)
        {
            foreach (MonoBehaviour behaviour in GameObject.Find(target)?.components.OfType<MonoBehaviour>().ToList() ?? new List<MonoBehaviour>())
            {
                behaviour.Call(method);
            }
        }

        //加载场景：销毁未 DontDestroyOnLoad 的对象，再搭建该场景
        internal static void LoadScene(int index)
        {
            // The old scene is torn down and the new one built inside this call, unlike Unity's
            // SceneManager.LoadScene, which loads the scene in the next frame.
            foreach (GameObject gameObject in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Destroy(gameObject);
            Debug.Log("LoadScene " + scenes[index].scene);
            scenes[index].build();
        }
    }
}

// Stand-in for the Unity engine: 对象、组件、MonoBehaviour，只有 src/ 与宿主调用到的成员
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool Dead => destroyed;

        //已销毁的对象与 null 相等，同 Unity
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.Dead, bNull = b is null || b.Dead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj) => Host.Destroy(obj);

        /// <summary>
        /// Any object is marked, child or root, while Unity keeps only root objects and warns
        /// otherwise.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        //激活中的 T 组件
        public static T[] FindObjectsOfType<T>() where T : Component =>
            Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Host.Wake(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Wake(this);
        }

        //按名字或 "a/b" 路径找激活的对象
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/', 2);
            GameObject root = Host.objects.FirstOrDefault(g => g.name == path[0] && g.activeInHierarchy && (path.Length == 1 || g.transform.parent == null));
            return path.Length == 1 || root == null ? root : root.transform.Find(path[1])?.gameObject;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Dead => destroyed || gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t?.children.Find(c => c.gameObject.name == part);
            }
            return t;
        }

        /// <summary>
        /// worldPositionStays is ignored because transforms here have no position, while Unity uses
        /// it to keep or reset the world position.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            Host.Wake(gameObject);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Coroutine(this, methodName, null, time));

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.name == methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Host.Run(new Coroutine(this, null, routine, 0));

        public Coroutine StartCoroutine(string methodName) => Host.Run(new Coroutine(this, methodName, (IEnumerator)Call(methodName), 0));

        public void StopCoroutine(string methodName) => Host.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);

        public static void print(object message) => Debug.Log(message);

        //按名字调用方法，私有的也可以
        internal object Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class ScriptableObject : Object
    {
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }

    //Invoke 与协程在帧循环里按模拟时间执行
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal double wake;
        internal int frame;

        internal Coroutine(MonoBehaviour owner, string name, IEnumerator routine, float delay)
        {
            this.owner = owner;
            this.name = name;
            this.routine = routine;
            wake = Host.time + delay;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}

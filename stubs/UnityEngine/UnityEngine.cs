// Stand-in for the Unity engine: only the members the game's scripts call. Objects, components and
// messages behave as Unity's do; there is no scene, renderer or Java VM. A Java class reached
// through AndroidJavaClass is the C# stand-in class of the same full name in this assembly.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> alive = new List<GameObject>();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            alive.Add(this);
        }

        public static GameObject Find(string name)
        {
            return alive.Find(go => go.name == name);
        }

        /// <summary>Creates the component and calls its Awake at once, as Unity does.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake", null);
            return component;
        }

        /// <summary>Calls the method, private ones too, on every component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour component in components.ToArray())
            {
                Send(component, methodName, value);
            }
        }

        /// <summary>An exception the method throws is logged and the game goes on, as in Unity.</summary>
        static void Send(MonoBehaviour component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        protected readonly string className;

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaClass(string className) : base(className)
        {
            type = Type.GetType(className, true);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log(string.Format("{0}.{1}({2})", className, methodName, string.Join(", ", args)));
            return (T)type.GetMethod(methodName).Invoke(null, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)type.GetField(fieldName).GetValue(null);
        }
    }
}

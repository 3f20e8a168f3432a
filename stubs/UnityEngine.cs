// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call. Scripts get
// Awake, OnEnable, Start, Update and OnDisable as in Unity; the player loop itself is in Engine.cs.
// Nothing is rendered: a screenshot is a blank PNG of the screen's size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using BigGustave;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unlike Unity, which destroys at the end of the frame, this stub deactivates and
        /// unregisters a GameObject at once and ignores any other Object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.SetActive(false);
                go.destroyed = true;
                Engine.Objects.Remove(go);
            }
        }

        /// <summary>
        /// Does nothing in this stub; Unity keeps the object across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public enum PrimitiveType { Cube }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            return new GameObject(type.ToString());
        }

        // Unlike Unity's, it finds hidden objects too, so that the start and the tests can show them.
        public static GameObject Find(string name)
        {
            return Engine.Objects.Find(go => go.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (!Engine.Loading && active) Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (Engine.Loading) return;
            foreach (Behaviour b in Behaviours())
            {
                if (!b.awoken) { if (value) b.Wake(); }
                else if (b.enabled) b.Call(value ? "OnEnable" : "OnDisable");
            }
        }

        // As a button or the Android side's UnitySendMessage: a text argument goes to the method's parameter in its type.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Behaviour b in Behaviours()) received |= b.Call(methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal void Wake()
        {
            foreach (Behaviour b in Behaviours()) if (!b.awoken) b.Wake();
        }

        internal Behaviour[] Behaviours()
        {
            return components.OfType<Behaviour>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeSelf) Call(value ? "OnEnable" : "OnDisable");
            }
        }

        internal bool live { get { return awoken && isEnabled && gameObject.activeSelf; } }

        internal void Wake()
        {
            awoken = true;
            Call("Awake");
            if (isEnabled) Call("OnEnable");
        }

        // Calls a script's method by name, public or private, as Unity does; an exception is logged, as in Unity.
        internal bool Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            ParameterInfo[] parameters = method.GetParameters();
            try
            {
                method.Invoke(this, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            // Unlike Unity, a yielded IEnumerator is not run as a nested coroutine here; it
            // resumes like any yield other than WaitForSeconds, on the next frame.
            if (routine.MoveNext())
                Engine.Schedule(this, routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => StartCoroutine(routine));
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, time, () => Call(methodName));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, time, () => { Call(methodName); InvokeRepeating(methodName, repeatRate, repeatRate); });
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Kept in memory; read from PlayerPrefs.json in the working folder at the first use and written there by Save.
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        const string FileName = "PlayerPrefs.json";
        static Store store;

        static Store Values
        {
            get { return store ?? (store = File.Exists(FileName) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FileName)) : new Store()); }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.Ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values.Ints[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.Strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values.Strings[key] = value;
        }

        public static void DeleteKey(string key)
        {
            Values.Ints.Remove(key);
            Values.Strings.Remove(key);
        }

        public static void DeleteAll()
        {
            store = new Store();
        }

        public static void Save()
        {
            File.WriteAllText(FileName, JsonSerializer.Serialize(Values));
        }
    }

    public static class Debug
    {
        // As in the Editor: this stand-in runs the scripts as a development build.
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    public enum KeyCode { None, G, Q }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class Application
    {
        public static string productName = "Game";

        public static void CaptureScreenshot(string filename, int superSize)
        {
            using (FileStream file = File.Create(filename))
                PngBuilder.Create(Screen.width * superSize, Screen.height * superSize, false).Save(file);
            Debug.Log("CaptureScreenshot " + filename);
        }

        /// <summary>
        /// Unlike Unity, which ends the player, this stub only sets Engine.Quitting, so scripts
        /// keep running until the caller checks that flag.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.Quitting = true;
        }
    }
}

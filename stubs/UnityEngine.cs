// A stand-in for the Unity engine, a host that can't be had here; not Unity's code. It holds only the
// members that the game's scripts call, and those that the example and the tests need to play the
// engine's part: building objects, starting them (SendMessage("Start")), clicking
// (SendMessage("OnMouseDown")) and letting game time pass (Time.Pass).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Copies the object of a Transform, the only kind the scripts instantiate.</summary>
        public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.gameObject.name + "(Clone)");
            clone.transform.position = position;
            return clone.transform;
        }

        /// <summary>The stand-in loads no scenes, so every object is kept already.</summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Calls the method of that name, private ones too, on every MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                method?.Invoke(behaviour, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) { Console.WriteLine(message); }

        /// <summary>Runs the routine up to its first yield; a WaitForSeconds resumes it once that much game time has passed.</summary>
        public void StartCoroutine(IEnumerator routine) { Time.Run(routine); }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();
        static float time;

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add(new KeyValuePair<float, IEnumerator>(time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), routine));
        }

        /// <summary>Stand-in only, for the host: lets game time pass, resuming what waits on it in time order.</summary>
        public static void Pass(float seconds)
        {
            float end = time + seconds;
            while (true)
            {
                int next = -1;
                for (int i = 0; i < waiting.Count; i++)
                    if (waiting[i].Key <= end && (next < 0 || waiting[i].Key < waiting[next].Key))
                        next = i;
                if (next < 0)
                    break;
                KeyValuePair<float, IEnumerator> due = waiting[next];
                waiting.RemoveAt(next);
                time = due.Key;
                Run(due.Value);
            }
            time = end;
        }
    }

    public sealed class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public sealed class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = string.Empty;

        public void Play(string stateName) { state = stateName; }
        public void SetBool(string name, bool value) { bools[name] = value; }

        /// <summary>The current state is the one last played.</summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        /// <summary>Stand-in only, for the host to show: the state last played and the bools set true.</summary>
        public string shown
        {
            get { return state + string.Concat(bools.Where(b => b.Value).Select(b => " +" + b.Key)); }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }

    public sealed class Sprite : Object { }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }

        /// <summary>With ints, max is exclusive.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Application
    {
        /// <summary>The build's StreamingAssets folder, beside the program.</summary>
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }
    }

    /// <summary>Saved settings, in memory until Save writes them to a file outside the source tree.</summary>
    public static class PlayerPrefs
    {
        /// <summary>Stand-in only: the file, one for each program as Unity keeps one for each product.</summary>
        public static readonly string path = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "jalrato",
            AppDomain.CurrentDomain.FriendlyName + ".prefs");

        static readonly Dictionary<string, string> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            return values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
        public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void DeleteAll() { values.Clear(); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Text : Component
    {
        public string text { get; set; } = string.Empty;
    }
}

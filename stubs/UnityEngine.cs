// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that src/ and host/
// call, so that the scripts run on this machine. Frames, scenes and coroutines are run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag { get; set; }
        public bool activeSelf { get; private set; } = true;

        // As in Unity, a new object belongs to the scene that is loaded (or being built).
        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return EngineLoop.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.StartCoroutine(routine);
        }
    }

    /// <summary>
    /// Saved values, kept in a plain file in the working folder so that they last between runs, as
    /// Unity keeps them between launches. A missing key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static readonly SortedDictionary<string, object> values = Load();

        public static IReadOnlyDictionary<string, object> All => values;

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float number ? number : 0f;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            if (values.TryGetValue(key, out object old) && old.Equals(value))
            {
                return;
            }
            values[key] = value;
            Save();
        }

        // One line a key: name, "int" or "float", value.
        static SortedDictionary<string, object> Load()
        {
            SortedDictionary<string, object> loaded = new SortedDictionary<string, object>(StringComparer.Ordinal);
            if (File.Exists(FileName))
            {
                foreach (string[] parts in File.ReadAllLines(FileName).Select(line => line.Split('\t')))
                {
                    loaded[parts[0]] = parts[1] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)int.Parse(parts[2], CultureInfo.InvariantCulture);
                }
            }
            return loaded;
        }

        static void Save()
        {
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + "\t" + (pair.Value is float ? "float" : "int") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// No sound device here: each sound prints a line.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name + " (volume " + AudioListener.volume + ")");
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    /// <summary>
    /// Resumes a coroutine once this many seconds of scaled time have passed.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Resumes a coroutine at the end of the frame, whatever the timeScale.
    /// </summary>
    public class WaitForEndOfFrame
    {
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            EngineLoop.RequestLoad(index);
        }

        // No browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("open url: " + url);
        }
    }
}

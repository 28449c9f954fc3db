// Example host: builds the two scenes that the Unity editor would hold, on the engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public const int Menu = 0;
    public const int Level = 1;

    // A scene has one object per name, so fields named alike, ignoring case, share it.
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);

    // Fields that the real scene joins to an object of another name.
    static readonly Dictionary<string, string> joins = new Dictionary<string, string>
    {
        { "WeaponUpgradation.mission", "missionPanel" },
        { "WeaponUpgradation.weaponUpPanel", "weaponUpgradation" },
        { "WeaponUpgradation.silverBuy", "cashBuy" },
        { "WeaponUpgradation.cam", "Main Camera" },
    };

    // Array fields get the length that the scripts index.
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        { "players", 5 }, { "glass1", 3 }, { "glass2", 3 }, { "glass3", 3 }, { "glass4", 3 }, { "glass5", 3 },
        { "firstOne", 5 }, { "secondOne", 5 }, { "thirdOne", 5 }, { "fourthOne", 5 }, { "weapons", 20 },
    };

    public static void Register()
    {
        EngineLoop.RegisterScene(Menu, () =>
        {
            named.Clear();
            GameObject camera = Get("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<AudioSource>();
            camera.SetActive(true);
            Add<MainUIController>();
            Add<MissionController>(Get("missionPanel"));
            Add<WeaponUpgradation>();
        });
        EngineLoop.RegisterScene(Level, () =>
        {
            named.Clear();
            Add<InGameUI>();
            Get("silverAnim").AddComponent<Animator>();
            Get("InGameU").SetActive(true);
        });
    }

    /// <summary>
    /// The loaded scene's object of that name; a new one starts inactive.
    /// </summary>
    public static GameObject Get(string name)
    {
        if (!named.TryGetValue(name, out GameObject found))
        {
            found = new GameObject(name);
            found.SetActive(false);
            named[name] = found;
        }
        return found;
    }

    /// <summary>
    /// The loaded scene's script of that class on an active object, or null.
    /// </summary>
    public static MonoBehaviour Script(string className)
    {
        return EngineLoop.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<MonoBehaviour>()).FirstOrDefault(s => s != null && s.GetType().Name == className);
    }

    // The script sits on the scene object that holds it, else on an always-active object of its own;
    // its public fields are wired as the editor wires them.
    static void Add<T>(GameObject holder = null) where T : MonoBehaviour
    {
        T script = (holder ?? new GameObject(typeof(T).Name + " (script)")).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            string name = joins.GetValueOrDefault(typeof(T).Name + "." + field.Name, field.Name);
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Get(name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                field.SetValue(script, Enumerable.Range(0, lengths[name]).Select(i => Get(name + "[" + i + "]")).ToArray());
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip { name = name });
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                field.SetValue(script, Get(name).GetComponent(field.FieldType) ?? Get(name).AddComponent(field.FieldType));
            }
        }
    }
}

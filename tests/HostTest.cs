using System;
using System.IO;
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the host's own scenes on the engine stand-in's loop. Each test starts from empty saves, time
/// and volume 1, no banner showing and no ad network ready.
/// </summary>
public abstract class HostTest
{
    readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Advertisement.Ready = false;
        AppLovin.Ready = false;
        HZInterstitialAd.Ready = false;
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().removeNativeBanner("panel");
        Console.SetOut(output);
        Scenes.Register();
    }

    protected string Printed => output.ToString();

    /// <summary>
    /// Loads the scene after the saves that earlier play left ("KEY N" each) and runs its first frame.
    /// </summary>
    protected static void Open(int scene, params string[] saves)
    {
        foreach (string save in saves)
        {
            string[] words = save.Split(' ');
            PlayerPrefs.SetInt(words[0], int.Parse(words[1]));
        }
        EngineLoop.LoadScene(scene);
        EngineLoop.Frame(Program.FrameSeconds);
    }

    /// <summary>
    /// Typed host commands, each followed by its frame.
    /// </summary>
    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
    }

    protected static bool Active(string name) => Scenes.Get(name).activeSelf;

    protected static string Text(string name) => Scenes.Get(name).GetComponent<Text>().text;

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static T Script<T>() where T : MonoBehaviour => (T)Scenes.Script(typeof(T).Name);

    protected static bool Banner(string name) => Admob.Instance().Banners.Contains(name);
}

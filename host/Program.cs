// Example host: does the engine's part for the scripts on the engine stand-in (stubs/). It starts with
// the menu scene loaded, then reads one command a line from standard input and runs one frame after
// each: set KEY N, load N, click Class.Method, slide NAME V, wait S, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using admob;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public const float FrameSeconds = 1f / 60f;

    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        EngineLoop.LoadScene(Scenes.Menu);
        EngineLoop.Frame(FrameSeconds);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            Run(line);
        }
    }

    public static void Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "set":
                // Stands in for the saves that code outside this project writes. ADSUNLOCK is saved only
                // by the store's purchase.
                if (words[1] == "ADSUNLOCK")
                {
                    Console.WriteLine("error: ADSUNLOCK is saved only by the purchase");
                    break;
                }
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                break;
            case "load":
                // The scene loads at the end of this frame; the frame after the command starts it.
                Application.LoadLevel(int.Parse(words[1]));
                EngineLoop.Frame(FrameSeconds);
                break;
            case "click":
                Click(words[1]);
                break;
            case "slide":
                Slide(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            case "wait":
                for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameSeconds); frames > 0; frames--)
                {
                    EngineLoop.Frame(FrameSeconds);
                }
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("error: unknown command " + words[0]);
                break;
        }
        EngineLoop.Frame(FrameSeconds);
    }

    // Calls the public method as its UI button would.
    static void Click(string target)
    {
        string[] parts = target.Split('.');
        MonoBehaviour script = Scenes.Script(parts[0]);
        MethodInfo method = parts.Length == 2 ? script?.GetType().GetMethod(parts[1], Type.EmptyTypes) : null;
        if (method == null)
        {
            Console.WriteLine("error: no button " + target + " in this scene");
            return;
        }
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    // Moves the slider as the player's drag does.
    static void Slide(string name, float value)
    {
        Slider slider = EngineLoop.Objects.FirstOrDefault(o => o.name == name)?.GetComponent<Slider>();
        if (slider == null)
        {
            Console.WriteLine("error: no slider " + name + " in this scene");
            return;
        }
        slider.value = value;
    }

    static void Show()
    {
        Console.WriteLine("active: " + string.Join(", ", EngineLoop.Objects.Where(o => o.activeSelf).Select(o => o.name)));
        foreach (GameObject o in EngineLoop.Objects)
        {
            Text text = o.GetComponent<Text>();
            Slider slider = o.GetComponent<Slider>();
            Image image = o.GetComponent<Image>();
            if (text != null)
            {
                Console.WriteLine("text " + o.name + ": " + text.text);
            }
            if (slider != null)
            {
                Console.WriteLine("slider " + o.name + ": " + slider.value);
            }
            if (image != null)
            {
                Console.WriteLine("image " + o.name + ": " + image.fillAmount);
            }
        }
        Console.WriteLine("banners: " + string.Join(", ", Admob.Instance().Banners) + "; native banners: " + string.Join(", ", Admob.Instance().NativeBanners));
        Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.All.Select(pair => pair.Key + "=" + pair.Value)));
    }
}

// The example that plays the engine's part: it builds the scenes the scripts name, loads Splash and
// runs frames on the commands read from standard input, one a line.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        EngineHost.LoadScene("Splash");
        string line;
        while ((line = Console.ReadLine()) != null) Commands.Run(line);
    }
}

public static class Commands
{
    public static void Run(string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : "";
        int n;
        switch (words[0])
        {
            case "wait" when int.TryParse(arg, out n): EngineHost.Frames(n); break;
            case "hold" when int.TryParse(arg, out n): Hold(n); break;
            case "touch" when int.TryParse(arg, out n): Touch(n, new Vector2(Screen.width * 0.75f, Screen.height * 0.5f)); break;
            case "click": Click(arg); break;
            case "show": Console.Write(Show()); break;
            default: Console.WriteLine("commands: wait N, click NAME, hold N, touch N, show"); break;
        }
    }

    /// <summary>Clicks the active, interactable button called name, then runs the frame.</summary>
    public static bool Click(string name)
    {
        GameObject go = EngineHost.Find(name);
        Button button = go ? go.GetComponent<Button>() : null;
        bool clicked = button != null && button.isActiveAndEnabled && button.interactable;
        if (clicked) button.onClick.Invoke();
        else Console.WriteLine("(no button to click: " + name + ")");
        EngineHost.Frame();
        return clicked;
    }

    /// <summary>Holds the left mouse button for n frames, then lets go for one.</summary>
    public static void Hold(int frames)
    {
        EngineHost.SetMouse(true);
        EngineHost.Frames(frames);
        EngineHost.SetMouse(false);
        EngineHost.Frame();
    }

    /// <summary>A finger down at this point for n frames, then lifted for one.</summary>
    public static void Touch(int frames, Vector2 at)
    {
        EngineHost.SetTouch(at);
        EngineHost.Frames(frames);
        EngineHost.SetTouch(null);
        EngineHost.Frame();
    }

    /// <summary>The scene's name, then each active object under its Canvas, with its text.</summary>
    public static string Show()
    {
        var screen = new StringBuilder("== " + EngineHost.SceneName + "\n");
        foreach (GameObject o in EngineHost.Objects)
            if (o.name == "Canvas" && o.activeInHierarchy)
                for (int i = 0; i < o.transform.childCount; i++) List(o.transform.GetChild(i), 1, screen);
        return screen.ToString();
    }

    static void List(Transform t, int depth, StringBuilder screen)
    {
        if (!t.gameObject.activeSelf) return;
        Text text = t.GetComponent<Text>();
        screen.Append(new string(' ', depth * 2)).Append(t.name);
        if (text != null && text.enabled) screen.Append(": ").Append(text.text);
        screen.Append('\n');
        for (int i = 0; i < t.childCount; i++) List(t.GetChild(i), depth + 1, screen);
    }
}

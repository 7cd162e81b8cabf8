// Stand-in for the Unity player: it sets up a level's objects and the scripts' public fields as
// the editor would, then plays it frame by frame on commands typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// 64 frames a second: a whole number of frames makes a whole number of seconds.
    /// </summary>
    const float FrameTime = 1f / 64;

    public static readonly List<GameObject> objects = new List<GameObject>();
    static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Main(string[] args)
    {
        Console.WriteLine(Play(int.Parse(args[0])));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    /// <summary>
    /// Loads the level and plays its first frame, as every level load does.
    /// </summary>
    public static string Play(int level)
    {
        LoadLevel(level);
        Frame(null);
        return Report();
    }

    /// <summary>
    /// Plays one typed command: click X Y, key KEY, enter TAG or wait SECONDS.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        if (verb == "click" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
        {
            GUI.click = (x, y);
            Frame(null);
        }
        else if (verb == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Input.keyDown = key;
            Frame(null);
        }
        else if (verb == "enter" && words.Length == 2)
        {
            Frame((Collider)new GameObject(words[1]) { tag = words[1] }.AddComponent(typeof(Collider)));
        }
        else if (verb == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
        {
            for (int frame = 0; frame < Math.Ceiling(seconds / FrameTime); frame++)
            {
                Frame(null);
            }
        }
        else
        {
            return "unknown command: " + line;
        }
        return Report();
    }

    /// <summary>
    /// The objects that are inactive, then those whose AudioSource is off.
    /// </summary>
    public static string Off()
    {
        return string.Join(", ", objects.Where(o => !o.activeSelf).Select(o => o.name)
            .Concat(objects.Where(o => o.GetComponent<AudioSource>()?.enabled == false).Select(o => o.name + " audio")));
    }

    static string Report()
    {
        return $"level {Application.loadedLevel}, timeScale {Time.timeScale}, gameover_ads {PlayerPrefs.GetInt("gameover_ads")}\n"
            + $"off: {Off()}\ndrawn: {string.Join(", ", GUI.drawn)}";
    }

    static void LoadLevel(int level)
    {
        Application.loadedLevel = level;
        Application.levelToLoad = -1;
        objects.Clear();
        started.Clear();
        if (level == 0)
        {
            // The main menu, which is not in this project: an empty scene.
            return;
        }
        objects.AddRange(new[] { "Truckcanvas", "TruckAudio", "CarCanvas", "GameController", "Gameover" }
            .Where(name => level == 1 || name != "CarCanvas").Select(name => new GameObject(name)));
        Type[] scripts = level == 1 ? new[] { typeof(GameController), typeof(Gameover) } : new[] { typeof(GameController1), typeof(Gameover1) };
        Dictionary<string, object> fields = objects.ToDictionary(o => o.name, o => (object)o);
        fields["pause1"] = new Texture { name = "pause banner" };
        fields["gameOver1"] = new Texture { name = "game over banner" };
        fields["guiSkin"] = new GUISkin { customStyles = new[] { "", "pause", "resume", "restart", "menu" }.Select(name => new GUIStyle { name = name }).ToArray() };
        foreach (Type type in scripts)
        {
            GameObject owner = objects.Find(o => o.name == type.Name.TrimEnd('1'));
            owner.AddComponent(typeof(AudioSource));
            Component script = owner.AddComponent(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => fields.ContainsKey(f.Name)))
            {
                field.SetValue(script, fields[field.Name]);
            }
        }
    }

    static IEnumerable<MonoBehaviour> Scripts()
    {
        return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    static void Send(IEnumerable<MonoBehaviour> scripts, string message, params object[] args)
    {
        foreach (MonoBehaviour script in scripts)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }
    }

    /// <summary>
    /// One frame in Unity's order; entering, where given, is a collider entering the Gameover
    /// trigger.
    /// </summary>
    static void Frame(Collider entering)
    {
        Send(Scripts().Where(started.Add), "Start");
        Time.time += FrameTime * Time.timeScale;
        if (entering != null)
        {
            Send(Scripts().Where(s => s.gameObject.name == "Gameover"), "OnTriggerEnter", entering);
        }
        Send(Scripts(), "Update");
        foreach (MonoBehaviour script in Scripts())
        {
            foreach ((float due, string methodName) call in script.invokes.Where(c => c.due <= Time.time).ToList())
            {
                script.invokes.Remove(call);
                Send(new[] { script }, call.methodName);
            }
        }
        GUI.repaint = false;
        Send(Scripts(), "OnGUI");
        GUI.click = null;
        Input.keyDown = KeyCode.None;
        GUI.repaint = true;
        GUI.drawn.Clear();
        Send(Scripts(), "OnGUI");
        if (Application.levelToLoad >= 0)
        {
            Play(Application.levelToLoad);
        }
    }
}

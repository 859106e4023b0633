// The host's part of the engine: loads a scene of the build list, then passes a player's commands,
// one a line, to the engine stand-in, each followed by a frame, and prints the log as it comes.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main(string[] args)
    {
        Engine.Printer = Console.WriteLine;
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            var answer = Run(line);
            if (answer != null) Console.WriteLine(answer);
        }
    }

    public static void Start(int index)
    {
        Scenes.Register();
        Engine.Log.Clear();
        Engine.HasQuit = false;
        Engine.Load(index);
        Engine.Frame();
    }

    /// <summary>
    /// tap, press, release, drag NAME TARGET, key KEY, wait SECONDS, show NAME. Returns what show
    /// finds, or a line where the command finds nothing to act on.
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Trim().Split(' ', 2);
        string verb = words[0], name = words.Length > 1 ? words[1] : "", answer = null;
        switch (verb)
        {
            case "tap":
                if (Engine.Press(name))
                {
                    Engine.Frame();
                    Engine.Release();
                }
                else answer = "nothing to tap: " + name;
                break;
            case "press":
                if (!Engine.Press(name)) answer = "nothing to press: " + name;
                break;
            case "release":
                if (!Engine.Release()) answer = "nothing is pressed";
                break;
            case "drag":
                answer = Drag(name);
                break;
            case "key":
                if (Enum.TryParse(name, out KeyCode key)) Engine.Key(key);
                else answer = "no key " + name;
                break;
            case "wait":
                Engine.Wait(float.Parse(name, CultureInfo.InvariantCulture));
                break;
            case "show":
                answer = Show(name);
                break;
            default:
                answer = "unknown command: " + line;
                break;
        }
        Engine.Frame();
        return answer;
    }

    /// <summary>Names may hold spaces: the split is where both halves name an object.</summary>
    static string Drag(string names)
    {
        for (int i = names.IndexOf(' '); i > 0; i = names.IndexOf(' ', i + 1))
        {
            string name = names.Substring(0, i), target = names.Substring(i + 1);
            if (Engine.Named(name) != null && Engine.Named(target) != null)
                return Engine.Drag(name, target) ? null : "nothing to drag: " + names;
        }
        return "nothing to drag: " + names;
    }

    static string Show(string name)
    {
        var go = Engine.Named(name);
        if (go == null) return "nothing to show: " + name;
        var t = go.transform;
        var state = $"{name}: {(go.activeInHierarchy ? "active" : "inactive")}, position {t.position}, scale {t.localScale}, turn {t.localEulerAngles.z:0.##}";
        if (go.TryGetComponent(out SpriteRenderer sprite)) state += $", sprite {OnOff(sprite.enabled)} (order {sprite.sortingOrder})";
        if (go.TryGetComponent(out Animator animator))
        {
            state += ", animator " + OnOff(animator.enabled);
            foreach (var b in animator.bools) state += $" {b.Key}={b.Value}";
        }
        if (go.TryGetComponent(out tk2dButton button)) state += ", button " + OnOff(button.enabled);
        if (go.TryGetComponent(out Collider collider)) state += ", collider " + OnOff(collider.enabled);
        if (go.TryGetComponent(out AudioSource sound)) state += ", sound " + (sound.isPlaying ? "playing" : "stopped");
        if (go.TryGetComponent(out Image image)) state += ", colour " + image.color;
        return state;
    }

    static string OnOff(bool on) => on ? "on" : "off";
}

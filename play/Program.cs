// The start: builds Splash on the engine stand-in, then reads commands, one a line, and runs the
// game at 50 frames per game second. See README.md for the commands and options.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Shared with Engine.output in Start, so command messages and engine logs go to the same
    /// writer.
    /// </summary>
    static TextWriter output;

    public static void Main(string[] args)
    {
        Start(args, Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null && Command(line)) { }
    }

    public static void Start(string[] args, TextWriter writer)
    {
        output = Engine.output = writer;
        UnityEngine.Random.InitState(Environment.TickCount);
        // Options are read in pairs, so a word without a value shifts the rest: "--x --seed 5"
        // pairs "--x" with "--seed" and never reads the 5. A --seed given here replaces the
        // tick-count seed set just above.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--prefs") PlayerPrefs.path = args[i + 1];
            if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
        }
        // Loads the first name in Scenes.names, Splash, through Scenes.Build.
        Engine.Start(Scenes.names, Scenes.Build);
    }

    // Carries out one command; false once the game has ended.
    public static bool Command(string line)
    {
        int hash = line.IndexOf('#');
        // Text after '#' is dropped and runs of spaces give no empty words, so "  wait 2  # pause"
        // becomes the two words wait and 2.
        string[] w = (hash >= 0 ? line.Substring(0, hash) : line).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank or comment-only line runs no frame and keeps the loop going unless the game has
        // already ended.
        if (w.Length == 0) return !Engine.quit;
        switch (w[0])
        {
            case "wait":
                Engine.Run(Frames(w[1]));
                break;
            case "touch":
                // The press lasts the given seconds; releasing it and running one more frame lets
                // scripts see the release, because Engine only sets Input.up in a frame where
                // touch is off after it was held.
                Input.touch = true;
                Input.touch_x = Number(w[1]);
                // The optional fourth word is the mouse axis for the whole press; without it the
                // axis is zero.
                Input.mouse_x_axis = w.Length > 3 ? Number(w[3]) : 0;
                Engine.Run(Frames(w[2]));
                Input.touch = false;
                Engine.Run(1);
                break;
            case "tilt":
                // Stays in force for later commands; no frame runs here.
                Input.acceleration = new Vector3(Number(w[1]), 0, 0);
                break;
            case "key":
                // Escape is held for exactly one frame.
                Input.escape = true;
                Engine.Run(1);
                Input.escape = false;
                break;
            case "click":
                GameObject target = GameObject.Find(w[1]);
                if (target == null) output.WriteLine("no object " + w[1]);
                else target.SendMessage(w[2]);
                break;
            case "set":
                Set(w[1], w[2], w[3]);
                break;
            case "show":
                Show();
                break;
            case "quit":
                return false;
            default:
                output.WriteLine("unknown command " + w[0]);
                break;
        }
        return !Engine.quit;
    }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Seconds become whole frames of Engine.step (0.02): "1.5" gives 75 frames. The quotient is
    /// rounded, so a value well below one step runs no frame.
    /// </summary>
    static int Frames(string seconds) { return (int)Math.Round(Number(seconds) / Engine.step); }

    // The inspector: sets a public field of a script on the named object.
    static void Set(string name, string field, string value)
    {
        GameObject target = GameObject.Find(name);
        // Takes the first component, in component order, whose type has a public field of that
        // name; a missing object also ends in the message below.
        var f = target?.components.Select(c => c.GetType().GetField(field)).FirstOrDefault(x => x != null);
        if (f == null)
        {
            output.WriteLine("no field " + field + " on " + name);
            return;
        }
        var component = target.components.First(c => c.GetType().GetField(field) == f);
        // The text is converted with the invariant culture to the field's type, so "2.5" suits a
        // float field and "true" a bool field.
        f.SetValue(component, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
    }

    static void Show()
    {
        output.WriteLine("scene " + Scenes.names[Application.loadedLevel] + " (" + Application.loadedLevel + ")");
        foreach (var go in Engine.live.Where(g => g.activeInHierarchy && g.GetComponent<Text>() != null))
            output.WriteLine(go.name + ": " + go.GetComponent<Text>().text);
        // Only active root objects are named; children show only through their roots.
        output.WriteLine("objects: " + string.Join(", ", Engine.live.Where(g => g.activeInHierarchy && g.transform.parent == null).Select(g => g.name)));
    }
}

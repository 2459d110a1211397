using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the program in this process as play/ joins it: from Splash on, with its own prefs file,
// by the same commands; every start begins with the static state a new process has.
public class Game
{
    public readonly StringWriter log = new StringWriter();
    public readonly string prefs;

    // Every static field as it stands before the program first starts.
    static readonly (FieldInfo field, object value)[] start_state = typeof(Program).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    public Game(string prefs = null, int seed = 1)
    {
        foreach (var (field, value) in start_state)
            field.SetValue(null, value is IEnumerable empty && !(value is string) && !empty.GetEnumerator().MoveNext()
                ? Activator.CreateInstance(field.FieldType) : value);
        this.prefs = prefs ?? Path.GetTempFileName();
        Program.Start(new[] { "--prefs", this.prefs, "--seed", seed.ToString() }, log);
    }

    // Carries out the commands; returns what they printed.
    public string Do(params string[] commands)
    {
        int start = log.GetStringBuilder().Length;
        foreach (var command in commands) Program.Command(command);
        return log.ToString().Substring(start);
    }

    // Repeats a command until the condition holds; false if it never did.
    public bool Until(string command, Func<bool> done, int times = 1000)
    {
        for (int i = 0; i < times && !done(); i++) Do(command);
        return done();
    }

    public string Level(int level)
    {
        return Do("wait 3", "click Canvas_MainMenu Play", "wait 0.1", "click Canvas_City(Clone) Button_0" + level, "wait 0.3");
    }

    // Level 2 on seed 3: boost, steer into a traffic lane and ride until the crash.
    public bool Crash()
    {
        Level(2);
        Do("wait 2.5", "touch 600 2", "touch 600 0.4 0.5", "touch 600 1");
        return Until("touch 600 0.2", () => global::Player.crashed, 100);
    }

    public string Shop()
    {
        return Do("wait 3", "click Canvas_MainMenu Shop", "wait 0.1");
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }

    public static int Count(string name) { return Engine.live.Count(g => g.name == name && g.activeInHierarchy); }

    public string Saved(string key)
    {
        return File.ReadAllLines(prefs).Select(l => l.Split(' ')).Where(w => w[0] == key).Select(w => w[1]).FirstOrDefault();
    }
}

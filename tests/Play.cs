using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Runs the example's scenes and typed commands as the program does, keeping the log.</summary>
static class Play
{
    public static StringWriter Log;

    public static void Start(string scene, params (string key, int value)[] prefs)
    {
        EngineHost.Reset();
        Log = new StringWriter();
        EngineHost.Output = Log;
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Program.Start(scene);
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Program.Execute(line);
    }

    public static void Frame() => EngineHost.Frame();

    /// <summary>The object of that name in the current scene, active or not.</summary>
    public static GameObject Obj(string name) => EngineHost.Objects.First(o => o.name == name);

    public static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();

    public static string Output => Log.ToString();
}

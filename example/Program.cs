using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The example host: loads a scene, then reads typed commands from standard input, one a line,
/// running one frame after each and printing every log line.
/// </summary>
public static class Program
{
    static readonly Assembly[] Assemblies = { typeof(GamePlay).Assembly, typeof(GameObject).Assembly };

    /// <summary>The saved progress: PlayerPrefs, read at the start and written when the input ends.</summary>
    static readonly string PrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Game", "prefs.txt");

    public static void Main(string[] args)
    {
        PlayerPrefs.Read(PrefsFile);
        Start(args.Length > 0 ? args[0] : "Splash");
        string line;
        while ((line = Console.ReadLine()) != null) Execute(line);
        PlayerPrefs.Write(PrefsFile);
    }

    public static void Start(string scene)
    {
        Scenes.Register();
        EngineHost.LoadScene(scene);
    }

    /// <summary>Carries out one typed command, or prints one line saying why it can't.</summary>
    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "wait":
                    EngineHost.Run(Number(words[1]));
                    return;
                case "click":
                    Click(words[1], words.Length > 2 ? int.Parse(words[2]) : (int?)null);
                    break;
                case "touch":
                    EngineHost.TriggerEnter(Find(words[1]), Find(words[2]));
                    break;
                case "leave":
                    EngineHost.TriggerExit(Find(words[1]), Find(words[2]));
                    break;
                case "bump":
                    EngineHost.Collide(Find(words[1]), Find(words[2]));
                    break;
                case "axis":
                    EngineHost.SetAxis(words[1], Number(words[2]));
                    break;
                case "mouse":
                    EngineHost.Click(Number(words[1]), Number(words[2]));
                    break;
                case "show":
                    Show(words[1]);
                    break;
                default:
                    EngineHost.Log("unknown command: " + words[0]);
                    return;
            }
        }
        catch (Exception e) when (e is InvalidOperationException || e is IndexOutOfRangeException || e is FormatException)
        {
            EngineHost.Log("cannot: " + line + ": " + e.Message);
            return;
        }
        EngineHost.Frame();
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>The first active object named, else tagged, so.</summary>
    static GameObject Find(string name) =>
        GameObject.Find(name) ?? GameObject.FindWithTag(name) ?? throw new InvalidOperationException("no active object " + name);

    /// <summary>A button press: the public method on the first active object carrying that component.</summary>
    static void Click(string target, int? number)
    {
        string[] parts = target.Split('.');
        Type type = Assemblies.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == parts[0] && typeof(Component).IsAssignableFrom(t))
            ?? throw new InvalidOperationException("no component " + parts[0]);
        Component component = EngineHost.Objects.Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null)
            ?? throw new InvalidOperationException("no active object carries " + parts[0]);
        int count = number.HasValue ? 1 : 0;
        MethodInfo method = type.GetMethods().FirstOrDefault(m => (m.Name == parts[1] || m.Name == "get_" + parts[1]) && m.GetParameters().Length == count)
            ?? throw new InvalidOperationException("no method " + target);
        object[] args = number.HasValue ? new[] { Argument(method.GetParameters()[0].ParameterType, number.Value) } : new object[0];
        try
        {
            object result = method.Invoke(component, args);
            if (method.ReturnType != typeof(void))
                EngineHost.Log(target + " = " + (result is UnityEngine.Object o ? result.GetType().Name + " of " + o.name : Convert.ToString(result, CultureInfo.InvariantCulture)));
        }
        catch (TargetInvocationException e)
        {
            EngineHost.Log("error: " + target + ": " + e.InnerException?.GetType().Name + ": " + e.InnerException?.Message);
        }
    }

    /// <summary>The number as the parameter needs it: a rotation is that many degrees about z.</summary>
    static object Argument(Type type, int number) =>
        type == typeof(Quaternion) ? Quaternion.Euler(0, 0, number) : Convert.ChangeType(number, type, CultureInfo.InvariantCulture);

    /// <summary>Each active object named or tagged so, with its components and their state.</summary>
    static void Show(string name)
    {
        var found = EngineHost.Objects.Where(o => o.activeInHierarchy && (o.name == name || o.tag == name)).ToList();
        if (found.Count == 0) throw new InvalidOperationException("no active object " + name);
        foreach (GameObject o in found)
        {
            var parts = new List<string>();
            foreach (Component c in o.components)
            {
                if (c is Transform) continue;
                parts.Add(c.GetType().Name + State(c));
            }
            string parent = o.transform.parent == null ? "" : " in " + o.transform.parent.name;
            EngineHost.Log($"{o.name} [{o.tag}] active at {o.transform.position} turned {o.transform.rotation.eulerAngles}{parent}: {string.Join("; ", parts)}");
        }
    }

    static string State(Component c)
    {
        var state = new List<string>();
        switch (c)
        {
            case Behaviour b: state.Add(b.enabled ? "on" : "off"); break;
            case Collider col: state.Add(col.enabled ? "on" : "off"); break;
            case Renderer r: state.Add(r.enabled ? "on" : "off"); break;
        }
        switch (c)
        {
            case Text t: state.Add("\"" + t.text + "\""); break;
            case Image i: state.Add("fill " + i.fillAmount.ToString("0.000", CultureInfo.InvariantCulture)); break;
            case Animation a: state.Add(a.current == null ? "clip none" : "clip " + a.current + " speed " + a[a.current].speed.ToString(CultureInfo.InvariantCulture)); break;
            case Animator a: state.Add("flags " + string.Join(",", a.parameters.Where(p => p.Value is true || p.Value is int i && i != 0).Select(p => p.Value is int i ? p.Key + "=" + i : p.Key))); break;
            case BoxCollider box: if (box.isTrigger) state.Add("trigger"); break;
            case Rigidbody body: state.Add((body.isKinematic ? "kinematic" : "dynamic") + " velocity " + body.velocity); break;
            case Renderer r: state.AddRange(r.materials.Select(m => "offset " + m.GetTextureOffset("_MainTex"))); break;
        }
        if (c is MonoBehaviour && c.GetType().Assembly == typeof(GamePlay).Assembly || c is MapCanvasController)
            foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.DeclaringType != typeof(UnityEngine.Object) && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string))))
                state.Add(f.Name + "=" + Convert.ToString(f.GetValue(c), CultureInfo.InvariantCulture));
        return "(" + string.Join(" ", state) + ")";
    }
}

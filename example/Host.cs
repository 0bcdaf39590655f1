// The host: does Unity's part for the game's scripts. It builds the scene that is asked for, runs frames,
// and turns typed commands into input and UI clicks.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The folder that holds Assets/, found upward from the working folder or the program's own.</summary>
    public static string ProjectFolder()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Assets", "StreamingAssets"))) return d.FullName;
        throw new DirectoryNotFoundException("No Assets/StreamingAssets folder above " + Directory.GetCurrentDirectory());
    }

    /// <summary>Clears the engine and builds the scene; later scene loads go through the same builders.</summary>
    public static void Start(string scene, string dataPath = null)
    {
        Engine.Reset();
        Application.dataPath = dataPath ?? Path.Combine(ProjectFolder(), "Assets");
        Engine.SceneLoader = Scenes.Build;
        Scenes.Build(scene);
    }

    /// <summary>Runs one command; each runs one frame, `wait` as many as its game time takes.</summary>
    public static void Run(string line, TextWriter output)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "press": Press(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
            case "click": Engine.SetMouse(Number(words[1]), Number(words[2])); Engine.SetKeys(KeyCode.Mouse0); break;
            case "rclick": Engine.SetMouse(Number(words[1]), Number(words[2])); Engine.SetKeys(KeyCode.Mouse1); break;
            case "key": Engine.SetKeys(words.Skip(1).Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k, true)).ToArray()); break;
            case "wait": Engine.Run(Number(words[1])); return;
            case "show": output.Write(Show()); break;
            case "quit": Application.Quit(); return;
            default: throw new ArgumentException("Unknown command: " + words[0]);
        }
        Engine.Frame();
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>A UI click: calls the listener on the named object, with its argument parsed to the parameter's type.</summary>
    public static void Press(string objectName, string method, string argument)
    {
        GameObject target = GameObject.Find(objectName) ?? throw new ArgumentException("No active object named " + objectName);
        foreach (MonoBehaviour script in target.GetComponentsInChildren<MonoBehaviour>().Where(s => s.gameObject == target))
        {
            MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1));
            if (m == null) continue;
            object[] args = argument == null ? null : new[] { Argument(m.GetParameters()[0].ParameterType, argument) };
            try { m.Invoke(script, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException.Message); }
            return;
        }
        throw new ArgumentException(objectName + " has no method " + method);
    }

    static object Argument(Type type, string text)
    {
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text, true);
        if (type == typeof(GameObject)) return Engine.FindIncludingInactive(text);
        if (typeof(Component).IsAssignableFrom(type))
            return Engine.FindIncludingInactive(text).GetComponentsInChildren<Component>().First(c => type.IsInstanceOfType(c));
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>The active objects: name, tag, position, and the text, alpha or interactable state of their UI parts.</summary>
    public static string Show()
    {
        StringBuilder s = new StringBuilder();
        foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject))
        {
            s.Append(g.name).Append(" [").Append(g.tag).Append("] ").Append(g.transform.position);
            if (g.GetComponent<Text>() is Text text) s.Append(" text=\"").Append(text.text).Append('"');
            if (g.GetComponent<CanvasGroup>() is CanvasGroup group) s.Append(" alpha=").Append(group.alpha.ToString("0.##", CultureInfo.InvariantCulture)).Append(" interactable=").Append(group.interactable);
            if (g.GetComponent<Button>() is Button button) s.Append(" interactable=").Append(button.interactable);
            if (g.GetComponent<InputField>() is InputField input) s.Append(" input=\"").Append(input.text).Append('"');
            s.AppendLine();
        }
        return s.ToString();
    }
}

// The start: plays Unity's part for the game on the engine stand-in. It loads the first scene,
// "health", runs frames and takes the player's input as typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main(string[] args)
    {
        Start(args);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Starts the game; each argument, name=value or android, stands for an inspector value of "RewardNode".</summary>
    public static void Start(params string[] args)
    {
        Scenes.settings.Clear();
        foreach (var kv in args.Select(a => a.Split('=', 2))) Scenes.settings[kv[0]] = kv.Length > 1 ? kv[1] : "";
        Scenes.Register();
        Engine.Start("health");
    }

    public static void Run(string line)
    {
        var parts = line.Trim().Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "": break;
            case "click": Click(arg); break;
            case "wait":
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) Engine.Run(s);
                else Console.WriteLine("wait takes seconds, e.g. wait 1.5");
                break;
            case "enter":
                var names = arg.Split(' ', 2);
                var colliders = UnityEngine.Object.FindObjectsOfType<Collider>();
                var trigger = colliders.FirstOrDefault(c => c.name == names[0] && c.enabled);
                var other = colliders.FirstOrDefault(c => names.Length > 1 && c.name == names[1]);
                if (trigger == null || other == null) Console.WriteLine("no enabled trigger " + names[0] + " or no active collider " + names.ElementAtOrDefault(1));
                else Engine.Frame(() => trigger.gameObject.SendMessage("OnTriggerEnter", other));
                break;
            case "key":
                if (Enum.TryParse(arg, out KeyCode key)) Engine.Frame(() => Input.Press(key));
                else Console.WriteLine("no key " + arg);
                break;
            case "type":
                var keyboard = TouchScreenKeyboard.open;
                if (keyboard == null)
                {
                    Console.WriteLine("no keyboard is open");
                    break;
                }
                TouchScreenKeyboard.open = null;
                Engine.Frame(() =>
                {
                    keyboard.text = arg;
                    keyboard.done = true;
                });
                break;
            case "show":
                Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
                Console.WriteLine("objects: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.name)));
                foreach (var t in UnityEngine.Object.FindObjectsOfType<Text>()) Console.WriteLine(t.name + ": " + t.text);
                break;
            case "prefs":
                foreach (var p in PlayerPrefs.all) Console.WriteLine(p.Key + "=" + p.Value);
                break;
            default:
                Console.WriteLine("commands: click NAME, wait SECONDS, enter TRIGGER NAME, key NAME, type TEXT, show, prefs");
                break;
        }
    }

    /// <summary>Presses the active button NAME, unless a full-screen overlay takes the click.</summary>
    static void Click(string name)
    {
        var button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name && b.interactable);
        var cover = Scenes.overlay;
        if (button == null) Console.WriteLine("no active button " + name);
        else if (cover && cover.activeInHierarchy && cover.GetComponent<ICanvasRaycastFilter>()?.IsRaycastLocationValid(new Vector2(), null) != false)
            Console.WriteLine("the click is blocked by " + cover.name);
        else Engine.Frame(button.onClick.Invoke);
    }
}

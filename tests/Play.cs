using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the README's start does: its scenes, its typed commands.</summary>
public abstract class Play
{
    /// <summary>Starts the game with the start's arguments (space separated) and lets the first frames run.</summary>
    protected static string Start(string args = "", string wait = "wait 0.1")
    {
        // What one run of the program starts with; a test run shares these statics.
        typeof(LocalizationManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        NameText.Text = "Enter Your Name";
        RateUs_Script.counterRate = 0;
        return Capture(() => Host.Start(args.Split(' ', StringSplitOptions.RemoveEmptyEntries))) + Do(wait);
    }

    /// <summary>Types the commands and returns what the game printed.</summary>
    protected static string Do(params string[] commands) => Capture(() => Array.ForEach(commands, Host.Run));

    protected static string Capture(Action run)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { run(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static bool Active(string name) => GameObject.Find(name);
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    protected static bool Bool(string racer, string name) => GameObject.Find(racer).GetComponent<Animator>().GetBool(name);

    /// <summary>From the menu to the mode panel, as China and the third swimmer.</summary>
    protected static string ToModes() => Do("click Play", "wait 1", "click China", "click Swimmer3");

    /// <summary>From the menu into a free style race.</summary>
    protected static string FreeStyle(string stroke = "ButterFly") => ToModes() + Do("click FreeStyle", "click " + stroke, "wait 0.1");

    /// <summary>Each racer crosses the finish line, in this order.</summary>
    protected static string Cross(params string[] racers) => Do(racers.Select(r => "enter FinishLine " + r).ToArray());

    protected static readonly string[] Enemies = { "Dalmatian", "dog1", "Chart", "Dobermann", "Dobermann1" };

    /// <summary>A first lap in which every racer crosses once, then the second lap's crossings.</summary>
    protected static string Race(params string[] lap2) => Cross(Enemies.Prepend("Player").Concat(lap2).ToArray());
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host's scenes as the host does: each test starts from empty PlayerPrefs and a scene
/// built by the host's builders, then types the host's commands.
/// </summary>
public static class Host
{
    // A port on this machine where nothing listens.
    public const string NoServer = "http://localhost:1/FarmServer/FarmServlet";

    public static string Start(string scene, params string[] commands)
    {
        PlayerPrefs.DeleteAll();
        LoadNameView.url = Host.NoServer;
        return Host.Load(scene, commands);
    }

    // Loads the scene as the host does, keeping PlayerPrefs and LoadNameView.url.
    public static string Load(string scene, params string[] commands)
    {
        return Host.Capture(delegate
        {
            Scenes.Load(scene);
            Host.Type(commands);
        });
    }

    public static string Run(params string[] commands)
    {
        return Host.Capture(delegate
        {
            Host.Type(commands);
        });
    }

    public static GameObject Object(string name)
    {
        return Commands.Find(name);
    }

    // An object by name, active or not.
    public static GameObject Any(string name)
    {
        return Engine.LiveObjects().Find(go => go.name == name);
    }

    public static T Get<T>(string name)
    {
        return Commands.Find(name).GetComponent<T>();
    }

    public static string Text(string name)
    {
        return Host.Get<UILabel>(name).text;
    }

    private static void Type(string[] commands)
    {
        foreach (string line in commands)
        {
            Commands.Run(line);
        }
    }

    private static string Capture(Action action)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }
}

using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene named by the first argument, runs its frames and takes one
/// command a line until "quit", the end of the input, or the game loads another level. A second
/// argument points the game at its farm server (LoadNameView.url); without one, the game asks the
/// farm server's stand-in on this machine.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string scene = args.Length > 0 ? args[0] : "Farm";
        LoadNameView.url = args.Length > 1 ? args[1] : "http://localhost:3347/FarmServer/FarmServlet";
        Scenes.Load(scene);
        Console.WriteLine("Scene " + scene + " loaded");
        string line;
        while (Application.loadedLevelName == scene && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Commands.Run(line);
        }
        if (Application.loadedLevelName != scene)
        {
            Console.WriteLine("The game loaded level " + Application.loadedLevelName + ", which is not here: the host stops");
        }
    }
}

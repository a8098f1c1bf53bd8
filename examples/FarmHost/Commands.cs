/*
 * Turns one input line into an action on the running scene. Run splits the line into words and
 * dispatches on the first one. call reaches any component method through reflection, spawn copies
 * the product prefab that Scenes holds, and key and wait step the engine by Scenes.FrameLength.
 * Find resolves object names for call. Parse errors in any command print the usage line rather
 * than escaping.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's commands: call, key, spawn, wait and show. Each prints what it did.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Runs of spaces collapse, so a blank or all-space line yields no words and returns
        // without printing anything.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // rest rejoins the words after the command with single spaces, so "spawn  Big   Cow" gives
        // "Big Cow". With one word only, rest is empty.
        string rest = string.Join(" ", words, 1, words.Length - 1);
        try
        {
            switch (words[0])
            {
                case "call":
                    Commands.Call(words);
                    break;
                case "key":
                    // An unknown or empty key name makes Enum.Parse throw ArgumentException, which
                    // the filter below turns into the usage line.
                    Engine.Press(Enum.Parse<KeyCode>(rest), Scenes.FrameLength);
                    Console.WriteLine("Held " + rest + " for one frame");
                    break;
                case "spawn":
                    GameObject product = UnityEngine.Object.Instantiate<GameObject>(Scenes.product, Vector3.zero, Quaternion.identity);
                    product.name = rest;
                    Console.WriteLine("Spawned " + rest);
                    break;
                case "wait":
                    // The seconds parse with the invariant culture, so "wait 2.5" works whatever
                    // the machine's culture. Text that is no number throws FormatException.
                    Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture), Scenes.FrameLength);
                    Console.WriteLine("Waited " + rest + " s, the clock is at " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + " s");
                    break;
                case "show":
                    Commands.Show();
                    break;
                default:
                    Console.WriteLine(Commands.Usage);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
        {
            // Only these three exception types are caught, including those thrown while Call
            // converts arguments or Find parses "#k". Any other exception leaves Run.
            Console.WriteLine(Commands.Usage);
        }
    }

    private const string Usage = "Commands: call <object> <method> [args...], key <KeyCode>, spawn <name>, wait <seconds>, show, quit";

    /// <summary>
    /// Calls the method, public or private, on the component of the object that has it, with the
    /// args converted to its parameter types, and prints what it returns.
    /// </summary>
    private static void Call(string[] words)
    {
        // The target is looked up only when a method name follows, so words[2] exists below. "call
        // Cow" alone reaches the not-found message.
        GameObject target = words.Length > 2 ? Commands.Find(words[1]) : null;
        if (target == null)
        {
            Console.WriteLine("No active object " + (words.Length > 1 ? words[1] : string.Empty) + " with that method: call <object>[#k] <method> [args...]");
            return;
        }
        foreach (Component component in target.GetComponents<Component>())
        {
            MethodInfo method = Engine.FindMethod(component.GetType(), words[2]);
            // Methods are matched by argument count alone. The first component whose found method
            // takes exactly that many parameters is used, and later components are never tried.
            if (method == null || method.GetParameters().Length != words.Length - 3)
            {
                continue;
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                // Enums parse by name, and other types go through Convert.ChangeType with the
                // invariant culture. A bad value throws into Run's catch before the method runs.
                args[i] = type.IsEnum ? Enum.Parse(type, words[i + 3]) : Convert.ChangeType(words[i + 3], type, CultureInfo.InvariantCulture);
            }
            try
            {
                // A static method is invoked with a null target.
                object result = method.Invoke(method.IsStatic ? null : component, args);
                Console.WriteLine(words[1] + "." + words[2] + (method.ReturnType == typeof(void) ? " done" : " returned " + result));
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the called method arrives wrapped, so the inner
                // exception's type and message are what get printed.
                Console.WriteLine(words[1] + "." + words[2] + " failed: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return;
        }
        Console.WriteLine("No component of " + words[1] + " has " + words[2] + " with " + (words.Length - 3) + " arguments");
    }

    /// <summary>
    /// An active object by name, or "name#k" for the k-th active object of that name.
    /// </summary>
    public static GameObject Find(string name)
    {
        string[] parts = name.Split('#');
        // Without "#", k is 1. The count drops on each active match before the compare, so "Cow#2"
        // skips the first active Cow and returns the second. A k of 0 or below never reaches zero
        // and yields null.
        int wanted = parts.Length > 1 ? int.Parse(parts[1]) : 1;
        foreach (GameObject go in Engine.LiveObjects())
        {
            if (go.activeInHierarchy && go.name == parts[0] && --wanted == 0)
            {
                return go;
            }
        }
        return null;
    }

    /// <summary>
    /// Prints each active object by path, with its position, and the text of its label or the
    /// name of its sprite.
    /// </summary>
    private static void Show()
    {
        foreach (GameObject go in Engine.LiveObjects())
        {
            if (!go.activeInHierarchy)
            {
                continue;
            }
            string path = go.name;
            // The path is built leaf first by prepending each parent, so Grid under ScrollView
            // prints as ScrollView/Grid.
            for (Transform parent = go.transform.parent; parent != null; parent = parent.parent)
            {
                path = parent.name + "/" + path;
            }
            UILabel label = go.GetComponent<UILabel>();
            UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            // A UILabel wins over a UI Text, which wins over a sprite name. A SpriteRenderer with
            // no sprite adds nothing.
            string shown = label != null ? " \"" + label.text + "\"" : text != null ? " \"" + text.text + "\"" : sprite != null && sprite.sprite != null ? " [" + sprite.sprite.name + "]" : string.Empty;
            Console.WriteLine(path + " " + go.transform.position + shown);
        }
    }
}

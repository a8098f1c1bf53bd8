// Stand-in for the Unity engine (a host program, not rebuilt): its value types, clock, input,
// application and asset classes, as far as the game's scripts call them.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            // Unity's identity is the quaternion (0, 0, 0, 1), but this stub's Quaternion has no
            // components, so identity is only its default value.
            get { return default(Quaternion); }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return Random.random.Next(min, max);
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    // The key that the host holds down is down, and pressed, for that one frame.
    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return key != KeyCode.None && key == Engine.heldKey;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Input.GetKey(key);
        }
    }

    public static class Application
    {
        public static string loadedLevelName = string.Empty;

        public static string dataPath = Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);

        // The scenes of the build, by index.
        public static string[] levels = new string[0];

        public static void LoadLevel(string name)
        {
            // Unity would replace the scene's objects here; this stub only records the name and
            // prints it, and tests read both.
            Application.loadedLevelName = name;
            Console.WriteLine("LoadLevel " + name);
        }

        public static void LoadLevel(int index)
        {
            Application.LoadLevel(Application.levels[index]);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Collider : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
            // Unity would switch the animator to that state; this stub only prints the object and
            // state names.
            Console.WriteLine("Animator " + this.name + " " + stateName);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset()
        {
            this.text = string.Empty;
        }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    // Loads a TextAsset from the Resources folder under Application.dataPath. As in Unity, the path
    // leaves out the file's extension: "Machines" finds Resources/Machines.xml, "Machines.xml" nothing.
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = Path.Combine(Application.dataPath, "Resources");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*") : new string[0];
            return files.Length > 0 ? new TextAsset(File.ReadAllText(files[0])) : null;
        }
    }

    // Reads jar:file://<folder>!/<entry> as the file <entry> in <folder>; the text is empty where it
    // can't be read.
    public class WWW
    {
        public string text = string.Empty;

        public WWW(string url)
        {
            try
            {
                string[] parts = url.Substring("jar:file://".Length).Split("!/");
                this.text = File.ReadAllText(Path.Combine(parts[0], parts[1]));
            }
            catch (Exception e)
            {
                Debug.Log("WWW " + url + ": " + e.Message);
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

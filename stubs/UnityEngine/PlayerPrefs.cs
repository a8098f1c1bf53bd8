// Stand-in for the Unity engine (a host program, not rebuilt): PlayerPrefs keeps values by key;
// Save writes them to PlayerPrefs.txt under Application.dataPath, which the next start reads back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = PlayerPrefs.Read();

        private static string File
        {
            get { return Path.Combine(Application.dataPath, "PlayerPrefs.txt"); }
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            PlayerPrefs.values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.values[key] = value;
        }

        // A missing key, or one that holds a number, gives an empty string.
        public static string GetString(string key)
        {
            object value;
            return PlayerPrefs.values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void DeleteAll()
        {
            PlayerPrefs.values.Clear();
        }

        // Each value is kept as text behind a letter for its type: i, f or s.
        public static void Save()
        {
            Dictionary<string, string> saved = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> pair in PlayerPrefs.values)
            {
                string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                saved[pair.Key] = kind + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value);
            }
            System.IO.File.WriteAllText(PlayerPrefs.File, JsonSerializer.Serialize(saved));
        }

        private static Dictionary<string, object> Read()
        {
            Dictionary<string, object> read = new Dictionary<string, object>();
            if (!System.IO.File.Exists(PlayerPrefs.File))
            {
                return read;
            }
            foreach (KeyValuePair<string, string> pair in JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(PlayerPrefs.File)))
            {
                string text = pair.Value.Substring(1);
                if (pair.Value[0] == 'i')
                {
                    read[pair.Key] = int.Parse(text, CultureInfo.InvariantCulture);
                }
                else if (pair.Value[0] == 'f')
                {
                    read[pair.Key] = float.Parse(text, CultureInfo.InvariantCulture);
                }
                else
                {
                    read[pair.Key] = text;
                }
            }
            return read;
        }
    }
}

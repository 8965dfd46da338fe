// A plain stand-in for the game engine's player prefs: int, float and string values by key, kept
// in a plain text file, one "type key=value" a line, that a person can read and edit.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        /// <summary>
        /// Reads the prefs from the file, which Save writes back; no file is no prefs.
        /// </summary>
        public static void Open(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(file))
            {
                var type = line.Split(' ', 2);
                var pair = type[1].Split('=', 2);
                values[pair[0]] = type[0] == "int" ? int.Parse(pair[1], CultureInfo.InvariantCulture)
                    : type[0] == "float" ? float.Parse(pair[1], CultureInfo.InvariantCulture) : pair[1];
            }
        }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(p => string.Format(CultureInfo.InvariantCulture, "{0} {1}={2}",
                p.Value is int ? "int" : p.Value is float ? "float" : "string", p.Key, p.Value)));
        }

        /// <summary>
        /// A missing key, or one set with another type, reads 0.
        /// </summary>
        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out var value) && value is float number ? number : 0f;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }
}

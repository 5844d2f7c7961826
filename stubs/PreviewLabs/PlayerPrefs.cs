// Replacement for the PreviewLabs.PlayerPrefs script that DataCentre saves through: values are
// kept in memory, Flush writes them to a file in Application.persistentDataPath, and the first
// use reads that file back, so progress survives a restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, object> values;

        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static void SetBool(string key, bool value) { Values()[key] = value; }
        public static void SetFloat(string key, float value) { Values()[key] = value; }
        public static void SetString(string key, string value) { Values()[key] = value; }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static bool GetBool(string key, bool defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        // One line a key: type letter, key and value, the last two escaped.
        public static void Flush()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values())
            {
                string type = pair.Value is int ? "i" : pair.Value is bool ? "b" : pair.Value is float ? "f" : "s";
                string text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(type + " " + Uri.EscapeDataString(pair.Key) + " " + Uri.EscapeDataString(text));
            }
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, FileName), lines);
        }

        // Drops what is in memory, so the next use reads the file again.
        internal static void Forget()
        {
            // Forget is not part of PreviewLabs.PlayerPrefs. Host.Reset calls it after changing
            // the data path, so the next use reads the file in the new folder.
            values = null;
        }

        private static T Get<T>(string key, T defaultValue)
        {
            return Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }

        private static Dictionary<string, object> Values()
        {
            if (values != null)
            {
                return values;
            }
            values = new Dictionary<string, object>();
            string file = Path.Combine(Application.persistentDataPath, FileName);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(' ');
                    string text = Uri.UnescapeDataString(parts[2]);
                    object value;
                    switch (parts[0])
                    {
                        case "i": value = int.Parse(text, CultureInfo.InvariantCulture); break;
                        case "b": value = bool.Parse(text); break;
                        case "f": value = float.Parse(text, CultureInfo.InvariantCulture); break;
                        default: value = text; break;
                    }
                    values[Uri.UnescapeDataString(parts[1])] = value;
                }
            }
            return values;
        }
    }
}

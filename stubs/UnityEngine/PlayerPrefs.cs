// Stand-in for UnityEngine.PlayerPrefs: saved ints kept in a plain text file of key=value lines, so that they
// last from one run to the next. The file is PLAYERPREFS_FILE, else PlayerPrefs.txt in the working folder;
// filePath moves it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string filePath
        {
            get => path;
            set
            {
                path = value;
                values = null;
            }
        }

        static Dictionary<string, int> Values => values ??= !File.Exists(path) ? new Dictionary<string, int>() :
            File.ReadLines(path).Select(line => line.Split('=')).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0].Trim(), pair => int.Parse(pair[1]));

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

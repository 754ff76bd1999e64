// Stand-in for Unity's PlayerPrefs: values are kept in a plain-text file, one "key<TAB>type<TAB>value" a
// line, written by Save(). The file's path comes from the environment variable PLAYERPREFS_FILE
// (default: playerprefs.txt in the working folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, (string type, string value)> values;
        static bool changed;

        public static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        internal static void Reload() { values = null; changed = false; }

        static Dictionary<string, (string type, string value)> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, (string, string)>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length == 3) values[Unescape(parts[0])] = (parts[1], Unescape(parts[2]));
                    }
                return values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

        /// <summary>A value of the given type, or null where the key is absent or holds another type.</summary>
        public static string GetRaw(string key, string type)
        {
            return Values.TryGetValue(key, out var v) && v.type == type ? v.value : null;
        }

        public static void SetRaw(string key, string type, string value)
        {
            if (Values.TryGetValue(key, out var old) && old == (type, value)) return;
            Values[key] = (type, value);
            changed = true;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            var v = GetRaw(key, "int");
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value) { SetRaw(key, "int", value.ToString(CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            var v = GetRaw(key, "float");
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value) { SetRaw(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }


        /// <summary>Writes the file when a value has changed since it was read or last written.</summary>
        public static void Save()
        {
            if (!changed && File.Exists(FilePath)) return;
            changed = false;
            var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(FilePath, Values.OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => Escape(p.Key) + "\t" + p.Value.type + "\t" + Escape(p.Value.value)));
        }
    }
}

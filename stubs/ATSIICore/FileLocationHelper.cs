// Replacement for X-Rite's ATSIICore.FileLocationHelper (outside code): small working version written from its callers.
// All file-backed data lives in one folder: %INTELLITRAX_DATA%, else IntelliTraxEditors under the local application data.
// DataFile reads and writes the plain "key=value" text files kept there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ATSIICore
{
    public class FileLocationHelper
    {
        public FileLocationHelper(bool isBelrero, bool isCapricorn, bool isDensityOnly)
        {
        }

        /// <summary>The data folder, or a subfolder of it; created on demand.</summary>
        internal static string GetDataFolder(string subFolder)
        {
            string root = Environment.GetEnvironmentVariable("INTELLITRAX_DATA");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IntelliTraxEditors");

            string folder = string.IsNullOrEmpty(subFolder) ? root : Path.Combine(root, subFolder);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>One "key=value" text file per item; lines starting with '#' or '[' are skipped.</summary>
    internal static class DataFile
    {
        /// <summary>The name with characters that a file name cannot hold replaced by '_'.</summary>
        internal static string SafeName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }

        internal static string PathOf(string folder, string name)
        {
            return Path.Combine(folder, SafeName(name) + ".txt");
        }

        internal static Dictionary<string, string> Read(string path)
        {
            if (!File.Exists(path))
                return null;

            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0 && !line.StartsWith("#") && !line.StartsWith("["))
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return values;
        }

        /// <summary>Writes the given key, value pairs; pairs with an empty value are left out.</summary>
        internal static void Write(string path, params string[] keysAndValues)
        {
            var lines = new List<string>();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(keysAndValues[i + 1]))
                    lines.Add(keysAndValues[i] + "=" + keysAndValues[i + 1]);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        internal static string Get(Dictionary<string, string> values, string key)
        {
            string value;
            return values != null && values.TryGetValue(key, out value) && value.Length > 0 ? value : null;
        }

        internal static int GetInt(Dictionary<string, string> values, string key)
        {
            int i;
            return int.TryParse(Get(values, key), out i) ? i : 0;
        }

        internal static T GetEnum<T>(Dictionary<string, string> values, string key, T defaultValue) where T : struct
        {
            T e;
            return Enum.TryParse(Get(values, key), true, out e) ? e : defaultValue;
        }

        /// <summary>The item names of a folder: each file's "name", else its file name.</summary>
        internal static ArrayList ListNames(string folder)
        {
            var names = new ArrayList();
            foreach (string path in Directory.GetFiles(folder, "*.txt"))
                names.Add(Get(Read(path), "name") ?? Path.GetFileNameWithoutExtension(path));
            names.Sort();
            return names;
        }

        /// <summary>A colour as "r,g,b" (0-255 each); Color.Empty when absent or unreadable.</summary>
        internal static Color ParseColor(string text)
        {
            string[] parts = (text ?? "").Split(',');
            int r, g, b;
            if (parts.Length == 3 && int.TryParse(parts[0], out r) && int.TryParse(parts[1], out g) && int.TryParse(parts[2], out b))
                return Color.FromArgb(Clamp(r), Clamp(g), Clamp(b));
            return Color.Empty;
        }

        private static int Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        internal static string FormatColor(Color color)
        {
            return color.R + "," + color.G + "," + color.B;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LS2.Class
{
    /// <summary>
    /// Reads and writes an ini file in managed code. Sections and keys match without regard to
    /// case; a missing file, section or key gives the default.
    /// </summary>
    public class inifiles
    {
        private string FileName;

        public inifiles(string path)
        {
            FileName = path;
        }

        private List<string> ReadLines()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(FileName, Encoding.Default));
        }

        /// <summary>
        /// Returns the line index just after the section header, or -1 when the section is absent.
        /// </summary>
        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]") &&
                    string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i + 1;
            }
            return -1;
        }

        /// <summary>
        /// Walks the key lines of a section, stopping at the next section header.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, string[]>> Entries(List<string> lines, int start)
        {
            for (int i = start; start >= 0 && i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[")) yield break;
                int eq = s.IndexOf('=');
                if (eq <= 0 || s.StartsWith(";")) continue;
                yield return new KeyValuePair<int, string[]>(i, new string[] { s.Substring(0, eq).Trim(), s.Substring(eq + 1).Trim() });
            }
        }

        public string IniReadValue(string section, string key, string def)
        {
            List<string> lines = ReadLines();
            foreach (var e in Entries(lines, FindSection(lines, section)))
            {
                if (string.Equals(e.Value[0], key, StringComparison.OrdinalIgnoreCase)) return e.Value[1];
            }
            return def;
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count;
            }
            int at = start;
            foreach (var e in Entries(lines, start))
            {
                if (string.Equals(e.Value[0], key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[e.Key] = key + "=" + value;
                    File.WriteAllLines(FileName, lines.ToArray(), Encoding.Default);
                    return;
                }
                at = e.Key + 1;
            }
            lines.Insert(at, key + "=" + value);
            File.WriteAllLines(FileName, lines.ToArray(), Encoding.Default);
        }

        /// <summary>
        /// The key names of a section in file order; empty when the section is absent.
        /// </summary>
        public string[] GetIdents(string section)
        {
            List<string> lines = ReadLines();
            List<string> keys = new List<string>();
            foreach (var e in Entries(lines, FindSection(lines, section))) keys.Add(e.Value[0]);
            return keys.ToArray();
        }
    }
}

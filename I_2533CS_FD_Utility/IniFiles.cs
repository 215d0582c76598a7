using System;
using System.Collections.Generic;
using System.IO;

namespace I_2533CS_FD_Utility
{
    /// <summary>
    /// Reads an INI file of [section] headers and key=value lines. Section and key names are
    /// matched without regard to case; a key that appears twice keeps its first value.
    /// </summary>
    public class IniFiles
    {
        private readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniFiles(string FileName)
        {
            string section = "";
            foreach (string line in File.ReadAllLines(FileName))
            {
                string text = line.Trim();
                int pos = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                }
                else if (pos > 0)
                {
                    string name = section + "]" + text.Substring(0, pos).Trim();
                    if (!Values.ContainsKey(name))
                    {
                        Values.Add(name, text.Substring(pos + 1).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value of Key in Section, or Default when the file has no such key.
        /// </summary>
        public string ReadString(string Section, string Key, string Default)
        {
            string value;
            return Values.TryGetValue(Section + "]" + Key, out value) ? value : Default;
        }
    }
}

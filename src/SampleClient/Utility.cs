using System;
using System.IO;

namespace SampleClient
{
    static class Utility
    {
        /// <summary>
        /// The value of key in [section] of an INI-like file, or "" for a missing file, section or
        /// key. Names match without regard to case. UTF-8 and UTF-16 (with BOM) are both read, and
        /// the file is opened without locking it, since the server rewrites it meanwhile.
        /// </summary>
        public static string INIGetKeyValue(string section, string key, string file)
        {
            string[] lines;
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (StreamReader sr = new StreamReader(fs, true))
                    lines = sr.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            }
            catch (Exception)
            {
                return "";
            }

            bool inSection = false;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}

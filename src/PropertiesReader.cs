/*
 * Parses an INI-style file in a single pass into a case-insensitive dictionary, then answers
 * lookups by section and key. The constructor does all the reading. IniReadValue only looks up the
 * stored entries and never touches the file again.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Otwornice
{
    /// <summary>
    /// Odczyt plikow INI: sekcje [NAZWA], wiersze Klucz = wartosc, komentarze po ;
    /// </summary>
    public class PropertiesReader
    {
        /// <summary>
        /// Keys are the section name, a newline and the key name, so the same key can appear in
        /// different sections. The comparer makes both parts case-insensitive.
        /// </summary>
        private Dictionary<string, string> wartosci = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public PropertiesReader(string file)
        {
            // Lines that come before any [NAZWA] header are stored under the empty section.
            string sekcja = "";
            foreach (string wiersz in File.ReadAllLines(file))
            {
                string linia = wiersz.Trim();
                // Only the first '=' splits the line, so the value keeps any later '=' signs. A
                // comment written after the value is kept too: "Szer = 10 ; x" gives the value "10
                // ; x".
                int rowna = linia.IndexOf('=');
                // The header test runs first, so a bracketed line is always a section, even if it
                // contains '='. A line that starts with '=' (rowna == 0) or has no '=' is skipped.
                // A repeated key replaces the earlier value.
                if (linia.StartsWith("[") && linia.EndsWith("]"))
                    sekcja = linia.Substring(1, linia.Length - 2).Trim();
                else if (!linia.StartsWith(";") && rowna > 0)
                    wartosci[sekcja + "\n" + linia.Substring(0, rowna).Trim()] = linia.Substring(rowna + 1).Trim();
            }
        }

        public string IniReadValue(string section, string key)
        {
            string wartosc;
            // A missing section or key returns the empty string rather than null, so callers
            // cannot tell "absent" apart from "present but empty".
            return wartosci.TryGetValue(section + "\n" + key, out wartosc) ? wartosc : "";
        }
    }
}

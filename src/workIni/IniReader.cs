using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Gold_TimeOff.workIni
{
    /// <summary>
    /// An INI file read and written as the Windows profile API does it: every call reads the file
    /// anew, names of sections and keys ignore case, and a write that can't be made fails quietly.
    /// </summary>
    public class IniReader
    {
        private readonly string soubor;

        public IniReader(string soubor)
        {
            this.soubor = soubor;
        }

        public string ReadString(string sekce, string klíč, string výchozí)
        {
            List<string> řádky = Řádky();
            int konec;
            int i = Najít(řádky, sekce, klíč, out konec);
            return i < 0 ? výchozí : řádky[i].Substring(řádky[i].IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string sekce, string klíč, int výchozí)
        {
            int hodnota;
            return int.TryParse(ReadString(sekce, klíč, ""), out hodnota) ? hodnota : výchozí;
        }

        public void Write(string sekce, string klíč, int hodnota)
        {
            Write(sekce, klíč, Convert.ToString(hodnota));
        }

        public void Write(string sekce, string klíč, string hodnota)
        {
            List<string> řádky = Řádky();
            int konec;
            int i = Najít(řádky, sekce, klíč, out konec);
            if (i >= 0)
                řádky[i] = klíč + "=" + hodnota;
            else if (konec >= 0)
                řádky.Insert(konec, klíč + "=" + hodnota);
            else
                řádky.AddRange(new[] { "[" + sekce + "]", klíč + "=" + hodnota });
            try
            {
                File.WriteAllLines(soubor, řádky);
            }
            catch (Exception ex)
            {
            }
        }

        public string[] GetSectionNames()
        {
            return Řádky().Select(Sekce).Where(s => s != null).ToArray();
        }

        private List<string> Řádky()
        {
            try
            {
                return File.ReadAllLines(soubor).ToList();
            }
            catch (Exception ex)
            {
                return new List<string>();
            }
        }

        private static string Sekce(string řádek)
        {
            řádek = řádek.Trim();
            return řádek.StartsWith("[") && řádek.EndsWith("]") ? řádek.Substring(1, řádek.Length - 2).Trim() : null;
        }

        /// <summary>
        /// Returns the line of the key in the section, or -1. konec is where a new key of the
        /// section goes (after its last line that is not empty), or -1 when there is no such section.
        /// </summary>
        private static int Najít(List<string> řádky, string sekce, string klíč, out int konec)
        {
            konec = -1;
            bool vSekci = false;
            for (int i = 0; i < řádky.Count; i++)
            {
                string název = Sekce(řádky[i]);
                if (název != null)
                {
                    vSekci = string.Equals(název, sekce, StringComparison.OrdinalIgnoreCase);
                    if (vSekci)
                        konec = i + 1;
                    continue;
                }
                if (!vSekci || řádky[i].Trim() == "")
                    continue;
                konec = i + 1;
                int rovná = řádky[i].IndexOf('=');
                if (rovná > 0 && string.Equals(řádky[i].Substring(0, rovná).Trim(), klíč, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}

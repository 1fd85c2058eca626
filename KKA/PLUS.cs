/*
 * Builds a list of PLU items from the "PLU=" lines of kka.ini in the startup folder, splitting
 * each line on semicolons into four fields.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace KKA
{
    public class PLUS : List<PLU>
    {
        public void load()
        {
            // Only lines that start with "PLU=" and for which Func.CountChar returns 3 are used.
            // For example, "PLU=7;A;1.50;B" gives Kodas "7", Pavadinimas "A", Suma "1.50" and
            // Mokestis "B".
            var x = from line in File.ReadAllLines(Application.StartupPath + "\\kka.ini",System.Text.Encoding.Default)
                    where line.StartsWith("PLU=") & (Func.CountChar(";",line) == 3)
                    select new PLU()
                               {
                                   Kodas = line.Replace("PLU=", "").Split(';')[0],
                                   Pavadinimas = line.Replace("PLU=", "").Split(';')[1],
                                   Suma = line.Replace("PLU=", "").Split(';')[2],
                                   Mokestis = line.Replace("PLU=", "").Split(';')[3]
                               };
            // Items are appended to what the list already holds, so calling load twice adds every
            // entry a second time.
            this.AddRange(x.ToArray());
        }
    }
}

using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KKA.Tests
{
    // Starts the program as Main does (closing the window of the test before), with no receipt buffer or day files left by an earlier test,
    // and presses keys as the window passes them on.
    public static class Programa
    {
        public static void Paleisti()
        {
            if (KKA.kkaforma != null)
            {
                KKA.kkaforma.Close();
            }
            File.Delete(Path.Combine(Application.StartupPath, "buffer.txt"));
            // Directory.Delete throws when the folder is missing, unlike File.Delete above, hence
            // the check; true also removes the day files inside.
            if (Directory.Exists(Path.Combine(Application.StartupPath, "DAT")))
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "DAT"), true);
            }
            KKA.Paleisti();
            KKA.kkaforma.Show();
        }

        public static void Spausti(string kodas, string raktas)
        {
            // Paspausta takes the entered code from KODAS, so the text must be set before the key
            // is passed.
            KKA.kkaforma.KODAS.Text = kodas;
            KKA.kkaforma.Paspausta(raktas);
        }

        // a department 1 sale paid with 20.00 in cash
        public static void Parduoti(string kaina)
        {
            Spausti(kaina, "F1");
            Spausti("", "Space");
            Spausti("20", "Space");
        }

        public static string Log
        {
            get { return KKA.kkaforma.LOG.Text; }
        }
    }
}

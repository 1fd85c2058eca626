/*
 * Starts the point-of-sale window. Main calls Paleisti to build the form and load state, then runs
 * the message loop on that same form. Paleisti reads settings from kka.ini in the startup folder,
 * loads the PLUS and BON objects, opens and initialises the Fp550Wrapper, and writes failures to
 * the LOG box using entries of the kalb text table. The public static fields hold state shared
 * with the rest of the program, and several default to two-decimal strings such as "0.00".
 */
using System;
using System.Windows.Forms;

namespace KKA
{
    public class KKA
    {
        public static string LastKey = "0";
        public static string VirtualLastKey = "";
        public static KKAforma kkaforma;
        /// <summary>
        /// Holds 149 text entries, indices 0 to 148; this file reads indices 6, 37, 47 and 130.
        /// </summary>
        public static string[] kalb = new string[149];
        public static Fp550Wrapper pos;
        public static string postype = "";
        public static string FA_Range = "";
        public static string FA_RangeFrom = "";
        public static string FA_RangeTo = "";
        public static string FA_Type = "";
        public static string JustSALE_Kvite = "";
        public static string TS_PAY_Kvite = "";
        public static string STATUS_CMD = "0";
        public static string STATUS_CMD_Nr = "";
        public static string Valiuta = "";
        public static string ValiutaSum = "0.00";
        public static string ValiutaKursas = "0.00";
        public static string TotaleurSum = "1";
        public static string KvGrynais = "0.00";
        public static string KvKreditu = "0.00";
        public static string KvCekiais = "0.00";
        public static string KvKortele = "0.00";
        public static string KvPay1 = "0.00";
        public static string KvPay2 = "0.00";
        public static string KvPay3 = "0.00";
        public static string KvPay4 = "0.00";
        public static string NuolaidaPrekei = "0.00";
        public static BON kvInfo = new BON();
        public static PLUS prekes = new PLUS();

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Paleisti();
            Application.Run(kkaforma);
        }

        public static void Paleisti()
        {
            kkaforma = new KKAforma();
            new Kalba().allTXT();
            string ini = Application.StartupPath + "\\kka.ini";
            postype = FileFunc.Value(ini, "POS=");
            Valiuta = FileFunc.Value(ini, "VALIUTA=");
            ValiutaKursas = FileFunc.Value(ini, "KURSAS=");
            prekes = new PLUS();
            prekes.load();
            kvInfo = new BON();
            kvInfo.Load();
            pos = new Fp550Wrapper();
            kkaforma.LOG.Text = kalb[6] + "\r\n";
            // Any Open result other than exactly "OK" only adds a log line; startup goes on and
            // Init is still called.
            if (pos.Open(FileFunc.Value(ini, "PORT="), FileFunc.Value(ini, "PARAMETRAI=")) != "OK")
            {
                kkaforma.LOG.Text = kkaforma.LOG.Text + kalb[47] + "\r\n";
            }
            if (!pos.Init())
            {
                kkaforma.LOG.Text = kkaforma.LOG.Text + kalb[130] + "\r\n";
            }
            RunALL0.ShowKey("PREKYBA");
            kkaforma.SubTotal.Text = "0.00";
            // On an "OK" reply, the text from index 3 on goes through Func.Val and one is added;
            // for a reply "OK,41", Substring(3) gives "41".
            string Numeratorius = pos.Cmdline(113, "");
            if (Numeratorius.StartsWith("OK"))
            {
                kkaforma.KvitoUP.Text = kalb[37] + " • " + (Func.Val(Numeratorius.Substring(3, Numeratorius.Length - 3)) + 1).ToString() + " • ";
            }
            else
            {
                // Any other reply shows ten zeros in place of the number.
                kkaforma.KvitoUP.Text = kalb[37] + " • " + "0000000000" + " • ";
            }
        }
    }
}

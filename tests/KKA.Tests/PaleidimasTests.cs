/*
 * Checks the program's start-up and the sales window it shows, a language line read from
 * Kalba.TXT, and how KKAforma_KeyDown switches windows and sells while keeping function keys out
 * of KODAS. It also checks the file and number helpers in FileFunc, Logo.FileFunc and Logo.Func.
 * Each test relaunches through Programa.Paleisti, so the static KKA state starts over.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace KKA.Tests
{
    public class PaleidimasTests
    {
        [Fact]
        public void Paleidus_rodomas_prekybos_langas()
        {
            Programa.Paleisti();

            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal("KIEKIS*KODAS", KKA.kkaforma.CMDinfo.Text);
            Assert.Equal("SKYRIUS 1", KKA.kkaforma.F1.Text);
            Assert.Equal("TARPINĖ SUMA", KKA.kkaforma.SPACE.Text);
            Assert.StartsWith("Programa įjungta", Programa.Log);
            Assert.DoesNotContain(KKA.kalb[47], Programa.Log);
            Assert.Equal("0.00", KKA.kkaforma.SubTotal.Text);
            Assert.Equal("Kvitas • 1 • ", KKA.kkaforma.KvitoUP.Text);
        }

        [Fact]
        public void Kalba_TXT_eilute_pakeicia_teksta()
        {
            File.WriteAllText("Kalba.TXT", "PREKĖS KODAS\r\n", Encoding.GetEncoding(1257));
            try
            {
                Programa.Paleisti();
                // The one line replaces the text CMDinfo shows, while kalb[1], which the file does
                // not reach, keeps its built-in text.
                Assert.Equal("PREKĖS KODAS", KKA.kkaforma.CMDinfo.Text);
                Assert.Equal("IŠĖJIMAS", KKA.kalb[1]);
            }
            finally
            {
                // The file is emptied rather than deleted, so later launches read an empty
                // Kalba.TXT instead of this line.
                File.WriteAllText("Kalba.TXT", "");
            }
        }

        [Fact]
        public void Klavisai_perjungia_langus_ir_nerasomi_i_koda()
        {
            Programa.Paleisti();
            KeyEventArgs f11 = new KeyEventArgs(Keys.F11);
            KKA.kkaforma.KKAforma_KeyDown(null, f11);
            Assert.True(f11.SuppressKeyPress);
            Assert.Equal("REPORTS", KKA.kkaforma.CMDinfo.Tag);

            KKA.kkaforma.KKAforma_KeyDown(null, new KeyEventArgs(Keys.F12));
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);

            KKA.kkaforma.KODAS.Text = "1001";
            KeyEventArgs enter = new KeyEventArgs(Keys.Return);
            KKA.kkaforma.KKAforma_KeyDown(null, enter);
            Assert.True(enter.SuppressKeyPress);
            Assert.Contains("PIENAS • 1.20 • OK", Programa.Log);

            KKA.kkaforma.KODAS.Text = "10";
            KKA.kkaforma.KKAforma_KeyDown(null, new KeyEventArgs(Keys.PageUp));
            Assert.Contains("Antkainis % prekei • 10.00", Programa.Log);

            KeyEventArgs skaicius = new KeyEventArgs(Keys.D5);
            KKA.kkaforma.KKAforma_KeyDown(null, skaicius);
            // Digit keys stay unsuppressed so they still type into KODAS.
            Assert.False(skaicius.SuppressKeyPress);
            KKA.kkaforma.KODAS.Text = "5";
            // The 10 percent markup set by PageUp applies to this sale: 5 + 10% of 5 = 5.50.
            KKA.kkaforma.KKAforma_KeyDown(null, new KeyEventArgs(Keys.F1));
            Assert.Contains("Kodas 1 • 5.50 • OK", Programa.Log);
        }

        [Fact]
        public void Failo_funkcijos_raso_visus_baitus_ir_Val_skaito_trupmena()
        {
            string failas = Path.Combine(Application.StartupPath, "bandymas.ini");
            File.WriteAllText(failas, "VARDAS=x\r\nKITAS=y\r\n");
            // SetValue rewrites the text after the key prefix and returns 1. The Encoding.Default
            // read below checks that the Lithuanian letters land unchanged.
            Assert.Equal(1, FileFunc.SetValue(failas, "VARDAS=", "Šiaulių ąžuolas"));
            Assert.Equal(1, Logo.FileFunc.SetValue(failas, "KITAS=", "žąsis"));
            Assert.Equal("VARDAS=Šiaulių ąžuolas\r\nKITAS=žąsis\r\n", File.ReadAllText(failas, Encoding.Default));

            File.Delete(failas);
            FileFunc.LOGin(failas, "ryšys nutrūko");
            Logo.FileFunc.Write(failas, "ūkis");
            string[] eilutes = File.ReadAllLines(failas, Encoding.Default);
            // LOGin writes its message after an underscore, while Write appends the text as a line
            // of its own.
            Assert.EndsWith("_ryšys nutrūko", eilutes[0]);
            Assert.Equal("ūkis", eilutes[1]);
            File.Delete(failas);

            Assert.Equal(12.34m, Logo.Func.Val("12.34"));
        }
    }
}

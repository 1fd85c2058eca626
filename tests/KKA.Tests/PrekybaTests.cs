/*
 * Drives sales through Programa.Spausti, which puts a code in KODAS and passes a key name to the
 * window. The tests then check the receipt text, subtotal, log, item list and printer status held
 * in static KKA members. The constructor relaunches the program, and xUnit builds a new instance
 * for each test, so every test starts with an empty receipt. Input is quantity*price or
 * quantity*code, a leading minus reverses an earlier sale, and Next and PageUp set a percentage
 * for the next item only.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KKA.Tests
{
    public class PrekybaTests
    {
        public PrekybaTests()
        {
            Programa.Paleisti();
        }

        [Fact]
        public void Skyriaus_pardavimas()
        {
            Programa.Spausti("12.50", "F1");
            Assert.Matches(@"SKYRIUS 1 +12\.50 A\r\n", KKA.kkaforma.Kvitas.Text);
            Assert.Contains("Kodas 1 • 12.50 • OK", Programa.Log);
            Assert.Equal("12.50", KKA.kkaforma.SubTotal.Text);
            // After the first sale, printer status 33 reads "1"; with nothing sold, the later
            // tests expect "0".
            Assert.Equal("1", KKA.pos.Status(33));

            Programa.Spausti("3*2.00", "F2");
            // 3*2.00 prints quantity and price to four decimals above the line and adds 6.00:
            // 12.50 + 6.00 = 18.50.
            Assert.Matches(@"3\.0000 x 2\.0000\r\nSKYRIUS 2 +6\.00 B", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("18.50", KKA.kkaforma.SubTotal.Text);
            Assert.Equal(2, KKA.kvInfo.Prekes.Count);
            Assert.Contains("<Kodas>2</Kodas>", File.ReadAllText(Path.Combine(Application.StartupPath, "buffer.txt")));

            // 1000000 is refused with the text kalb[52] and leaves the subtotal at 18.50.
            Programa.Spausti("1000000", "F3");
            Assert.EndsWith(KKA.kalb[52] + "\r\n", Programa.Log);
            Assert.Equal("18.50", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void PLU_pardavimas_ir_nezinomas_kodas()
        {
            Programa.Spausti("2*1001", "Return");
            Assert.Matches(@"PIENAS +2\.40 A", KKA.kkaforma.Kvitas.Text);
            Assert.Contains("PIENAS • 2.40 • OK", Programa.Log);
            Assert.Equal("2.40", KKA.kkaforma.SubTotal.Text);
            Assert.Equal("2", KKA.kvInfo.Prekes[0].Saleqty);

            Programa.Spausti("9999", "Return");
            Assert.EndsWith(KKA.kalb[142] + " (9999)\r\n", Programa.Log);
            // An unknown code logs kalb[142] with the code in brackets and adds no item.
            Assert.Single(KKA.kvInfo.Prekes);

            string log = Programa.Log;
            Programa.Spausti("", "Return");
            // Return with an empty code changes nothing, not even the log.
            Assert.Equal(log, Programa.Log);
        }

        [Fact]
        public void Storno_grazina_eilute()
        {
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("-12.50", "F1");
            Assert.Matches(@"SKYRIUS 1 +-12\.50 A", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("0.00", KKA.kkaforma.SubTotal.Text);

            Programa.Spausti("3*2001", "Return");
            // Reversing 2 of 3 KAVA at 4.99 prints -9.98, leaving 14.97 - 9.98 = 4.99.
            Programa.Spausti("2*-2001", "Return");
            Assert.Matches(@"KAVA +-9\.98 B", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("4.99", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void Storno_trupmeninio_kiekio_kai_kablelio_kultura()
        {
            CultureInfo buvo = Thread.CurrentThread.CurrentCulture;
            // lt-LT uses a comma as decimal separator, yet quantities typed with a dot must still
            // read as 1.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("lt-LT");
            try
            {
                Programa.Spausti("1.5*1001", "Return");
                Programa.Spausti("-1.5*1001", "Return");
                // 1.5 × 1.20 = 1.80, so the reversal prints -1.80.
                Assert.Matches(@"PIENAS +-1\.80 A", KKA.kkaforma.Kvitas.Text);

                Programa.Spausti("1.5*2.00", "F1");
                Programa.Spausti("-1.5*2.00", "F1");
                Assert.Equal("0.00", KKA.kkaforma.SubTotal.Text);

                Programa.Spausti("1.5*-2.00", "F1");
                // A negative price with a positive quantity is stored as quantity -1.5.
                Assert.Equal("-1.5", KKA.kvInfo.Prekes.Last().Saleqty);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = buvo;
            }
        }

        [Fact]
        public void Storno_daugiau_nei_parduota_draudziamas()
        {
            Programa.Spausti("-2*5.00", "F3");
            // Nothing of department 3 has been sold, so reversing two is refused and status 33
            // stays "0".
            Assert.EndsWith("Kodas 3. Draudžiama panaikinti!\r\n", Programa.Log);
            Assert.Equal("0", KKA.pos.Status(33));

            Programa.Spausti("5.00", "F3");
            // One 5.00 sold cannot cover reversing two, and PLU 1001 was never sold, so both are
            // refused.
            Programa.Spausti("-2*5.00", "F3");
            Assert.EndsWith("Kodas 3. Draudžiama panaikinti!\r\n", Programa.Log);
            Programa.Spausti("-1001", "Return");
            Assert.EndsWith("Kodas 1001. Draudžiama panaikinti!\r\n", Programa.Log);
            Assert.Equal("5.00", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void Nuolaida_ir_antkainis_prekei()
        {
            Programa.Spausti("10", "Next");
            // Next stores 10 as a -10.00 discount: 4 × 10% = 0.40 off, subtotal 3.60.
            Assert.EndsWith(KKA.kalb[120] + " • -10.00\r\n", Programa.Log);
            Programa.Spausti("4", "F2");
            Assert.Matches(@"NUOLAIDA +-10\.00% +-0\.40", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("3.60", KKA.kkaforma.SubTotal.Text);

            Programa.Spausti("5", "PageUp");
            Assert.EndsWith(KKA.kalb[121] + " • 5.00\r\n", Programa.Log);
            Programa.Spausti("10", "F1");
            // PageUp sets a 5.00 markup: 10 + 0.50 = 10.50, subtotal 3.60 + 10.50 = 14.10.
            Assert.Matches(@"ANTKAINIS +5\.00% +0\.50", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("14.10", KKA.kkaforma.SubTotal.Text);

            Programa.Spausti("1", "F1");
            // The markup no longer applies: 14.10 + 1 = 15.10.
            Assert.Equal("15.10", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void Nuolaida_ne_skaicius_ar_virs_100_atmetama()
        {
            Programa.Spausti("abc", "Next");
            Assert.EndsWith(KKA.kalb[126] + "\r\n", Programa.Log);
            Programa.Spausti("150", "PageUp");
            Assert.EndsWith(KKA.kalb[127] + "\r\n", Programa.Log);
            Programa.Spausti("150", "Next");
            Assert.EndsWith(KKA.kalb[127] + "\r\n", Programa.Log);
            // A non-number and anything over 100 are refused with their own texts, leaving the
            // item discount at 0.00.
            Assert.Equal("0.00", KKA.NuolaidaPrekei);

            Programa.Spausti("-150", "Next");
            // -150 is accepted but capped at -100.00, which cancels the 4.00 item entirely.
            Assert.EndsWith(KKA.kalb[120] + " • -100.00\r\n", Programa.Log);
            Programa.Spausti("4", "F2");
            Assert.Matches(@"NUOLAIDA +-100\.00% +-4\.00", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("0.00", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void Esc_panaikina_kvita()
        {
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("", "Escape");
            Assert.Equal("", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("0.00", KKA.kkaforma.SubTotal.Text);
            Assert.EndsWith(KKA.kalb[17] + "\r\n", Programa.Log);
            // Escape clears the receipt and item list, logs kalb[17] and moves the receipt number
            // from 1 to 2.
            Assert.Equal("Kvitas • 2 • ", KKA.kkaforma.KvitoUP.Text);
            Assert.Empty(KKA.kvInfo.Prekes);
            Assert.Equal("0", KKA.pos.Status(33));
        }

        [Fact]
        public void Rodykle_aukstyn_prasuka_popieriu()
        {
            Programa.Spausti("", "Up");
            // After Up, printer command 118 answers with these replies for F and N.
            Assert.Equal("OK,P,", KKA.pos.Cmdline(118, "F"));
            Assert.Equal("OK,E", KKA.pos.Cmdline(118, "N"));
        }
    }
}

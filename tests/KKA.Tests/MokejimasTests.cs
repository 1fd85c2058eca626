/*
 * Tests payment after the subtotal key Space: cash with change, card plus cash, foreign currency
 * at the configured rate, and the currency view on F11. It also covers percentage discount and
 * markup on the subtotal, backing out with F12 and rejected amounts. SubTotal, Kvitas, CMDinfo and
 * the log are checked, along with printer status bit 33, which reads 1 while a receipt is open.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KKA.Tests
{
    public class MokejimasTests
    {
        public MokejimasTests()
        {
            Programa.Paleisti();
        }

        [Fact]
        public void Tarpine_suma_tik_kai_yra_pardavimu()
        {
            // With no sales, Space leaves the form in PREKYBA instead of moving to the subtotal
            // state TS.
            Programa.Spausti("", "Space");
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);

            Programa.Spausti("12.50", "F1");
            Programa.Spausti("2*1001", "Return");
            Programa.Spausti("", "Space");
            Assert.Equal("TS", KKA.kkaforma.CMDinfo.Tag);
            // Code 1001 twice adds 2.40, so 12.50 + 2.40 gives 14.90.
            Assert.Equal("14.90", KKA.kkaforma.SubTotal.Text);
            Assert.Matches(@"-{45}\r\nSuma +14\.90\r\n-{45}", KKA.kkaforma.Kvitas.Text);
            Assert.Equal(KKA.kalb[39], KKA.kkaforma.SPACE.Text);
        }

        [Fact]
        public void Grynais_su_graza_uzdaro_kvita()
        {
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("2*1001", "Return");
            Programa.Spausti("", "Space");
            Programa.Spausti("20", "Space");

            Assert.Contains("GRYNAIS • 20.00\r\n", Programa.Log);
            Assert.Contains("Kvitas • 1 •OK,1,1\r\n", Programa.Log);
            // 20.00 against 14.90 leaves 5.10 change, shown negative, and the receipt number moves
            // on to 2.
            Assert.Equal("GRĄŽA -5.10", KKA.kkaforma.SubTotal.Text);
            Assert.Equal("Kvitas • 2 • ", KKA.kkaforma.KvitoUP.Text);
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal("", KKA.kkaforma.Kvitas.Text);
            // Each sale line of receipt 1 is written as code, quantity, amount, name and VAT
            // group.
            Assert.Equal(new[] { "1;1;12.50;SKYRIUS 1;A", "1001;2;2.40;PIENAS;A" },
                File.ReadAllLines(Path.Combine(Application.StartupPath, "DAT", "1.txt")));
        }

        [Fact]
        public void Kortele_ir_grynais()
        {
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("", "Space");
            Programa.Spausti("5", "F3");
            Assert.Equal("Mokėti 7.50", KKA.kkaforma.SubTotal.Text);
            Assert.Matches(@"KORTELE +5\.00", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("1", KKA.pos.Status(33));

            Programa.Spausti("10", "Space");
            Assert.Contains("KORTELE • 5.00\r\nGRYNAIS • 10.00\r\n", Programa.Log);
            Assert.Equal("0", KKA.pos.Status(33));
            // Day totals in cents: cash 750, which is 10.00 paid minus 2.50 change, and card 500
            // in the third place.
            Assert.Equal("OK,750,0,500,0,0,0,0,0,0,0", KKA.pos.Cmdline(110, ""));
        }

        [Fact]
        public void Valiuta_skaiciuojama_pagal_kursa()
        {
            Programa.Spausti("9.20", "F1");
            Programa.Spausti("", "Space");
            Programa.Spausti("5", "F8");
            // 5 USD counts as 4.60 here, i.e. a rate of 0.92, so a second 5 USD covers the 9.20
            // exactly and closes the receipt.
            Assert.Equal("Mokėti 4.60", KKA.kkaforma.SubTotal.Text);
            Assert.Equal("1", KKA.pos.Status(33));

            Programa.Spausti("5", "F8");
            Assert.Contains("USD • 10.00\r\n", Programa.Log);
            Assert.Equal("0", KKA.pos.Status(33));
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal("Kvitas • 2 • ", KKA.kkaforma.KvitoUP.Text);
        }

        [Fact]
        public void F11_rodo_suma_valiuta()
        {
            Programa.Spausti("9.20", "F1");
            Programa.Spausti("", "Space");
            Programa.Spausti("", "F11");
            // 9.20 at that rate is 10.00 USD; a second F11 switches back.
            Assert.Equal("Mokėti 10.00USD", KKA.kkaforma.SubTotal.Text);
            Programa.Spausti("", "F11");
            Assert.Equal("Mokėti 9.20", KKA.kkaforma.SubTotal.Text);
        }

        [Fact]
        public void Nuolaida_ir_antkainis_po_sumos()
        {
            Programa.Spausti("10", "F1");
            Programa.Spausti("", "Space");
            Programa.Spausti("10", "Next");
            // Next (PageDown) takes 10 % off 10.00 for 9.00, then PageUp adds 10 % to 9.00 for
            // 9.90.
            Assert.Equal("9.00", KKA.kkaforma.SubTotal.Text);
            Assert.Matches(@"NUOLAIDA +10\.00% *\r\nNUOLAIDA po sumos +9\.00\r\n", KKA.kkaforma.Kvitas.Text);
            Assert.EndsWith("NUOLAIDA po sumos • 10.00 • OK\r\n", Programa.Log);

            Programa.Spausti("10", "PageUp");
            Assert.Equal("9.90", KKA.kkaforma.SubTotal.Text);
            Assert.EndsWith("ANTKAINIS po sumos • 10.00 • OK\r\n", Programa.Log);
        }

        [Fact]
        public void F12_grazina_i_prekyba_be_mokejimu()
        {
            Programa.Spausti("10", "F1");
            string kvitas = KKA.kkaforma.Kvitas.Text;
            Programa.Spausti("", "Space");
            Programa.Spausti("5", "F3");
            Programa.Spausti("", "F12");

            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal(kvitas, KKA.kkaforma.Kvitas.Text);
            Assert.Equal("10.00", KKA.kkaforma.SubTotal.Text);
            // Backing out drops the 5.00 card payment, leaving the receipt and the 10.00 total as
            // before.
            Assert.Equal("0.00", KKA.KvKortele);
        }

        [Fact]
        public void Netinkama_mokama_suma()
        {
            Programa.Spausti("10", "F1");
            Programa.Spausti("", "Space");
            Programa.Spausti("", "Space");
            // An empty or non-numeric amount and one of a million are refused, and the receipt
            // stays open in TS.
            Assert.EndsWith(KKA.kalb[53] + "\r\n", Programa.Log);
            Programa.Spausti("abc", "F1");
            Assert.EndsWith(KKA.kalb[53] + "\r\n", Programa.Log);
            Programa.Spausti("1000000", "Space");
            Assert.EndsWith(KKA.kalb[52] + "\r\n", Programa.Log);
            Assert.Equal("TS", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal("1", KKA.pos.Status(33));
        }
    }
}

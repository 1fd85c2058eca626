/*
 * Tests the money menu on F10, where sums are put into or taken out of the drawer and the
 * resulting drawer balance is logged. It also tests the exit dialog that F12 opens from sales.
 * Each test restarts through Programa.Paleisti.
 */
using System;
using Xunit;

namespace KKA.Tests
{
    public class KasaTests
    {
        static readonly string NL = Environment.NewLine;

        public KasaTests()
        {
            Programa.Paleisti();
        }

        [Fact]
        public void Idejimas_ir_isemimas()
        {
            Programa.Parduoti("12.50");
            Programa.Spausti("", "F10");
            Assert.Equal("MONEY", KKA.kkaforma.CMDinfo.Tag);

            Programa.Spausti("100", "F2");
            // The drawer already holds the 12.50 sale, so 100 in gives 112.50 and 30 out leaves
            // 82.50.
            Assert.EndsWith("ĮDĖJIMAS 100.00 • OK" + NL + "Suma stalčiuje • 112.50" + NL, Programa.Log);
            Programa.Spausti("30", "F1");
            Assert.EndsWith("IŠĖMIMAS 30.00 • OK" + NL + "Suma stalčiuje • 82.50" + NL, Programa.Log);

            Programa.Spausti("", "F12");
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
        }

        [Fact]
        public void Valiutos_idejimas()
        {
            Programa.Spausti("", "F10");
            Programa.Spausti("50", "F4");
            // Currency is counted apart from local cash, so the USD balance starts at zero and
            // shows just the 50.00.
            Assert.EndsWith("ĮDĖJIMAS[USD] 50.00 • OK" + NL + "Suma stalčiuje[USD]  • 50.00" + NL, Programa.Log);
        }

        [Fact]
        public void Isemimas_virs_likucio_atmetamas()
        {
            Programa.Spausti("", "F10");
            Programa.Spausti("100", "F2");
            // Taking out 500 with only 100 in the drawer is refused with ER.
            Programa.Spausti("500", "F1");
            Assert.EndsWith("IŠĖMIMAS 500.00 • ER" + NL + "Suma stalčiuje • 0.00" + NL, Programa.Log);
            Programa.Spausti("100", "F1");
            Assert.EndsWith("Suma stalčiuje • 0.00" + NL, Programa.Log);
            Assert.Contains("IŠĖMIMAS 100.00 • OK", Programa.Log);
            Programa.Spausti("12", "F7");
            // Unlike the cash withdrawal, this one is accepted even though the balance drops to
            // -12.00.
            Assert.EndsWith("GRĄŽINIMAS 12.00 • OK" + NL + "Suma stalčiuje • -12.00" + NL, Programa.Log);
        }

        [Fact]
        public void Kasos_klaidos()
        {
            Programa.Spausti("", "F10");
            Programa.Spausti("abc", "F2");
            Assert.EndsWith(KKA.kalb[135] + NL, Programa.Log);
            // A huge amount and a negative one are each refused with their own message, and the
            // empty journal checked next shows that nothing was printed.
            Programa.Spausti("1000000", "F1");
            Assert.EndsWith(KKA.kalb[52] + NL, Programa.Log);
            Programa.Spausti("-5", "F6");
            Assert.EndsWith(KKA.kalb[136] + NL, Programa.Log);
            Assert.Equal("OK,E", KKA.pos.Cmdline(118, "F"));
        }

        [Fact]
        public void Isejimas_atsakius_NE()
        {
            Programa.Spausti("", "F12");
            Assert.Equal("EXIT_NOT", KKA.kkaforma.CMDinfo.Tag);
            Assert.Equal(KKA.kalb[4], KKA.kkaforma.CMDinfo.Text);
            // The exit question maps Escape to TAIP and F12 to NE; F12 cancels and returns to
            // sales with the window still shown.
            Assert.Equal("TAIP", KKA.kkaforma.ESC.Text);
            Assert.Equal("NE", KKA.kkaforma.F12.Text);
            Programa.Spausti("", "F12");
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
            Assert.True(KKA.kkaforma.Visible);
        }

        [Fact]
        public void Isejimas_atsakius_TAIP()
        {
            Programa.Spausti("", "F12");
            Programa.Spausti("", "Escape");
            Assert.False(KKA.kkaforma.Visible);
            // Confirming hides the window and closes the printer through FormClosing, so later
            // commands answer ER.
            Assert.Equal("ER", KKA.pos.Cmdline(113, ""));
        }
    }
}

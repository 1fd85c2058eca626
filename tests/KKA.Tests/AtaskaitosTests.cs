/*
 * Drives the form through keystrokes with Programa.Spausti and checks the reports menu reached by
 * F11. It covers X and Z reports, fiscal-memory reports by number and by date, rejected range
 * input, raw printer commands on F6 and the electronic journal on F7. xUnit builds a new instance
 * for every test, so Programa.Paleisti runs before each one. Results are read from CMDinfo text
 * and tag, the Kvitas box and the tail of Programa.Log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KKA.Tests
{
    public class AtaskaitosTests
    {
        public AtaskaitosTests()
        {
            Programa.Paleisti();
        }

        /// <summary>
        /// Presses the report key with no input, then enters both bounds with Return, checking the
        /// prompt after the first two steps so a test fails at the step where the dialog goes
        /// astray.
        /// </summary>
        static void Ataskaita(string raktas, string nuo, string iki)
        {
            Programa.Spausti("", raktas);
            Assert.Equal(KKA.kalb[28], KKA.kkaforma.CMDinfo.Text);
            Programa.Spausti(nuo, "Return");
            Assert.Equal(KKA.kalb[29], KKA.kkaforma.CMDinfo.Text);
            Programa.Spausti(iki, "Return");
        }

        [Fact]
        public void X_ir_Z_ataskaitos()
        {
            // The 12.50 sale leaves a receipt open, so the Z report on F2 comes back ER; F12,
            // Space and 20 then pay it in cash before the reports are retried.
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F2");
            Assert.EndsWith("Z ataskaita • ER\r\n", Programa.Log);
            Programa.Spausti("", "F12");
            Programa.Spausti("", "Space");
            Programa.Spausti("20", "Space");

            Programa.Spausti("", "F11");
            Programa.Spausti("", "F1");
            Assert.EndsWith("X ataskaita • OK\r\n", Programa.Log);
            Programa.Spausti("", "F2");
            Assert.EndsWith("Z ataskaita • OK\r\n", Programa.Log);
            Programa.Spausti("", "F5");
            Assert.EndsWith("Testas • OK\r\n", Programa.Log);

            // Four-digit bounds select Z numbers; F3 prints one total line, here Z 1 VISO 12.50,
            // where F4 in the next test lists each Z.
            Ataskaita("F3", "0001", "0001");
            Assert.EndsWith(KKA.kalb[26] + " • OK\r\n", Programa.Log);
            Assert.Equal("REPORTS", KKA.kkaforma.CMDinfo.Tag);
            Programa.Spausti("", "F7");
            Assert.Contains("Z 1 VISO 12.50", KKA.kkaforma.Kvitas.Text);
        }

        [Fact]
        public void Fiskalines_atminties_ataskaita_pagal_numerius()
        {
            Programa.Parduoti("5");
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F2");
            Programa.Spausti("", "F2");
            // The second Z follows the first with no sale between, so it shows 0.00 while Z 0001
            // carries the 5.00 sale, both dated today.
            Ataskaita("F4", "0001", "0002");
            Assert.EndsWith(KKA.kalb[26] + " • OK\r\n", Programa.Log);
            Programa.Spausti("", "F7");
            string siandien = DateTime.Today.ToString("dd.MM.yyyy");
            Assert.Contains("Z 0001 " + siandien + " 5.00\r\nZ 0002 " + siandien + " 0.00", KKA.kkaforma.Kvitas.Text);
        }

        [Fact]
        public void Fiskalines_atminties_ataskaita_pagal_datas_per_menesi()
        {
            Programa.Parduoti("7");
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F2");
            // Six-digit bounds are ddMMyy dates; this fixed range need not contain any Z, and the
            // report is still accepted.
            Ataskaita("F4", "150125", "010225");
            Assert.EndsWith(KKA.kalb[26] + " • OK\r\n", Programa.Log);

            DateTime siandien = DateTime.Today;
            // Subtracting the day of the month lands on the last day of the previous month, e.g.
            // on the 15th it goes back 15 days, so the range always crosses a month boundary and
            // still contains today's Z.
            Ataskaita("F3", siandien.AddDays(-siandien.Day).ToString("ddMMyy"), siandien.ToString("ddMMyy"));
            Assert.EndsWith(KKA.kalb[26] + " • OK\r\n", Programa.Log);
            Programa.Spausti("", "F7");
            Assert.Contains("Z 1 VISO 7.00", KKA.kkaforma.Kvitas.Text);
        }

        [Fact]
        public void Fiskalines_atminties_ataskaitos_klaidos()
        {
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F3");
            // Each bad input gets its own message: letters, five digits, day 32, then a number as
            // the end of a date range, then an end date before the start date.
            Programa.Spausti("12a4", "Return");
            Assert.EndsWith(KKA.kalb[32] + "\r\n", Programa.Log);
            Programa.Spausti("12345", "Return");
            Assert.EndsWith(KKA.kalb[30] + "\r\n", Programa.Log);
            Programa.Spausti("320125", "Return");
            Assert.EndsWith(KKA.kalb[35] + "\r\n", Programa.Log);
            Programa.Spausti("150125", "Return");
            Programa.Spausti("0001", "Return");
            Assert.EndsWith(KKA.kalb[33] + "\r\n", Programa.Log);
            Programa.Spausti("140125", "Return");
            Assert.EndsWith(KKA.kalb[36] + "\r\n", Programa.Log);
            Programa.Spausti("", "F12");
            Assert.Equal("REPORTS", KKA.kkaforma.CMDinfo.Tag);

            // A number start with a date end is refused with kalb[31], and 0004 below the start
            // 0005 with kalb[34].
            Ataskaita("F4", "0005", "150125");
            Assert.EndsWith(KKA.kalb[31] + "\r\n", Programa.Log);
            Programa.Spausti("0004", "Return");
            Assert.EndsWith(KKA.kalb[34] + "\r\n", Programa.Log);
            Assert.DoesNotContain(KKA.kalb[26], Programa.Log);
            // Command 118 with F restarts journal reading, and OK,E means it holds no lines, so
            // none of the refused reports printed anything.
            Assert.Equal("OK,E", KKA.pos.Cmdline(118, "F"));
        }

        [Fact]
        public void Statusas_ir_komanda_su_tabuliacija()
        {
            Programa.Spausti("12.50", "F1");
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F6");
            Assert.EndsWith(KKA.kalb[106] + "\r\n", Programa.Log);
            Assert.True(KKA.kkaforma.panel5.Visible);
            Assert.Equal(KKA.kalb[77], KKA.kkaforma.checkBox20.Text);
            Assert.True(KKA.kkaforma.checkBox20.Checked);
            Assert.False(KKA.kkaforma.checkBox1.Checked);

            // After the command number, PageUp appends □ to the typed text, which then carries the
            // sale part A1,50.
            Programa.Spausti("52", "Return");
            Assert.EndsWith("KOMANDA • 52\r\n", Programa.Log);
            Assert.Equal(KKA.kalb[109], KKA.kkaforma.CMDinfo.Text);
            Programa.Spausti("PREKE", "PageUp");
            Assert.Equal("PREKE□", KKA.kkaforma.KODAS.Text);
            Programa.Spausti(KKA.kkaforma.KODAS.Text + "A1,50", "Return");
            Assert.EndsWith("PARAMETRAI • PREKE□A1,50\r\nAtsakymas • OK\r\n", Programa.Log);
            // Status 76 shows the receipt still open with 2 lines and 1400 cents: 12.50 from F1
            // plus price 1 with a 50 % markup, as the Fp550 stub reads A1,50, giving 1.50. Nothing
            // is paid yet.
            Assert.Equal("OK,1,0002,1400,0", KKA.pos.Cmdline(76, ""));

            Programa.Spausti("", "F12");
            Assert.False(KKA.kkaforma.panel5.Visible);
            Assert.Equal("REPORTS", KKA.kkaforma.CMDinfo.Tag);
        }

        [Fact]
        public void Komanda_ne_skaicius()
        {
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F6");
            Programa.Spausti("abc", "Return");
            Assert.EndsWith(KKA.kalb[107] + " • abc\r\n", Programa.Log);
            Assert.Equal(KKA.kalb[57], KKA.kkaforma.CMDinfo.Text);
        }

        [Fact]
        public void Elektroninis_zurnalas()
        {
            Programa.Parduoti("12.50");
            Programa.Spausti("", "F11");
            Programa.Spausti("", "F7");
            Assert.Equal("EKJ", KKA.kkaforma.CMDinfo.Tag);
            // The journal holds five lines, the count logged with kalb[114].
            Assert.Equal("KVITAS 1\r\nSKYRIUS 1 12.50 A\r\nGRYNAIS 20.00\r\nSUMA 12.50\r\nGRAZA 7.50\r\n", KKA.kkaforma.Kvitas.Text);
            Assert.Contains(KKA.kalb[114] + " • 5\r\n", Programa.Log);
            byte[] ekj = File.ReadAllBytes(Path.Combine(Application.StartupPath, "ekj.txt"));
            // The log ends with the CRC-32 of the ekj.txt file the program wrote.
            Assert.EndsWith(KKA.kalb[115] + " • " + Crc32(ekj) + "\r\n", Programa.Log);

            Programa.Spausti("", "F12");
            Assert.Equal("", KKA.kkaforma.Kvitas.Text);
            Assert.Equal("REPORTS", KKA.kkaforma.CMDinfo.Tag);
            Programa.Spausti("", "F12");
            Assert.Equal("PREKYBA", KKA.kkaforma.CMDinfo.Tag);
        }

        /// <summary>
        /// Standard reflected CRC-32 with polynomial 0xEDB88320, an all-ones start and a final
        /// inversion, formatted as eight upper-case hex digits; for the bytes of "123456789" it
        /// gives CBF43926.
        /// </summary>
        static string Crc32(byte[] baitai)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in baitai)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (~crc).ToString("X8");
        }
    }
}

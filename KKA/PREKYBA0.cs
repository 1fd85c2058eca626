/*
 * Turns cashier keystrokes into fiscal-device commands and on-screen receipt text for a
 * point-of-sale form. Most public methods test KKA.LastKey (or the synthetic KKA.VirtualLastKey)
 * against one key name, act, and return true when they handled the key so the caller can stop
 * looking. Enter looks up a product code, rewrites KODAS as an amount and calls one of F1–F6.
 * Those set the department and tax letter in static fields before SaleRegistering sends the sale
 * line through KKA.pos.Cmdline, records it in KKA.kvInfo and refreshes SubTotal. Discount,
 * surcharge, total, cancel, feed and menu keys work on the same shared form and receipt state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace KKA
{
    /// <summary>
    /// All state is static, so values left by one handler (product, code, department, tax letter)
    /// are what the next call on this class reads.
    /// </summary>
    public class PREKYBA0
    {
        /// <summary>
        /// Product found by ENTER; SaleRegistering reads its name only when KKA.VirtualLastKey is
        /// non-empty, so it must be set before a virtual F-key call.
        /// </summary>
        static PLU preke;
        /// <summary>
        /// Code stored with the sale line. ENTER sets it from the typed code; SaleRegistering
        /// overwrites it with the department number when checking a typed department return.
        /// </summary>
        static string pluNr;
        /// <summary>
        /// Department number "1"–"8" set by the F-key handlers; it selects the name from KKA.kalb,
        /// the PVM&lt;n&gt;= ini key and, for department sales, the code stored in kvInfo.
        /// </summary>
        static string Skyrius;
        /// <summary>
        /// Default tax letter set together with Skyrius; an item sold through ENTER always keeps
        /// it, while a department sale may have it replaced from kka.ini.
        /// </summary>
        static string pPVM;
        /// <summary>
        /// Handles Return: parses KODAS as [qty*]code with an optional leading minus on the code,
        /// checks returns against what this receipt already sold, looks the code up in KKA.prekes
        /// and hands the sale to the department handler for the item's tax letter. Returns true for
        /// every Return, even when nothing is sold, and false for any other key.
        /// </summary>
        public static bool ENTER()
        {
            if (KKA.LastKey == "Return")
            {
                // Empty input is consumed without a message so no other handler acts on it.
                if (KKA.kkaforma.KODAS.Text.Trim().Length == 0)
                {
                    return true;
                }
                // Commas become dots so quantities typed with a decimal comma parse with
                // InvariantCulture below.
                KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace(",", ".");
                string kiekis = "1";
                string pluNr = KKA.kkaforma.KODAS.Text.Trim();
                // Only a '*' after at least one character splits quantity from code: "3*123" gives
                // quantity "3" and code "123", while "*123" is kept whole as the code "*123".
                if (pluNr.IndexOf("*") > 0)
                {
                    kiekis = pluNr.Substring(0, pluNr.IndexOf("*"));
                    pluNr = pluNr.Substring(pluNr.IndexOf("*"), pluNr.Length - pluNr.IndexOf("*")).Replace("*", "");
                }
                // jei nurodytas prekes kodas su minuso * kiekiu (storno)
                if (pluNr.StartsWith("-"))
                {
                    // The minus moves from the code to the quantity: "2*-123" becomes code "123"
                    // with quantity "-2", and "-123" becomes quantity "-1". Replace removes every
                    // minus in the code.
                    pluNr = pluNr.Replace("-", "");
                    kiekis = "-" + kiekis;
                }
                // The local pluNr hides the static field, so it is copied here for
                // SaleRegistering, which stores it as the line's code.
                PREKYBA0.pluNr = pluNr;
                // Return check: the Saleqty values of lines already on this receipt with the same
                // code are summed, and the return is refused when it asks for more. Example: 2
                // sold and "-3*123" typed gives 2 < 3, so only a message is logged and KODAS is
                // left as typed.
                if (kiekis.StartsWith("-"))
                {
                    var parduota = from x in KKA.kvInfo.Prekes
                                where x.Kodas == pluNr
                                select Double.Parse(x.Saleqty, System.Globalization.CultureInfo.InvariantCulture);
                    double val = parduota.Sum();
                    if (val < double.Parse(kiekis, System.Globalization.CultureInfo.InvariantCulture) * -1)
                    {
                        KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[16] + " " + pluNr + ". " + KKA.kalb[143] + '\r' + '\n';
                        return true;
                    }
                }
                // Deferred LINQ query; Count() and First() each run it again over KKA.prekes.
                var prekes = from x in KKA.prekes
                             where x.Kodas == pluNr
                             select x;
                // Unknown code: a message with the code is logged, the input cleared, and the key
                // still reported as handled.
                if (prekes.Count() == 0)
                {
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[142] + " (" + pluNr + ")" + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
                else
                    if (prekes.Count() > 0)
                    {
                        // Kept in the static field so SaleRegistering can use the product name.
                        preke = prekes.First();
                        string suSpausk = "*";
                        // A quantity of exactly 1 is dropped, so KODAS becomes just the item's
                        // Suma; otherwise it becomes "qty*Suma", e.g. "-2*4.50", the shape
                        // SaleRegistering splits on '*'.
                        if (Func.Val(kiekis) == 1) { kiekis = ""; suSpausk = ""; }
                        KKA.kkaforma.KODAS.Text = kiekis + suSpausk + prekes.First().Suma;
                        

                        // The product's tax letter A–F picks handler F1–F6. VirtualLastKey lets
                        // that handler pass its key test while LastKey is still Return, and tells
                        // SaleRegistering the line came from a product. Any other letter registers
                        // nothing and leaves the rewritten text in KODAS.
                        switch (preke.Mokestis)
                        {
                            case "A":
                                KKA.VirtualLastKey = "F1";
                                PREKYBA0.F1();
                                break;
                            case "B":
                                KKA.VirtualLastKey = "F2";
                                PREKYBA0.F2();
                                break;
                            case "C":
                                KKA.VirtualLastKey = "F3";
                                PREKYBA0.F3();
                                break;
                            case "D":
                                KKA.VirtualLastKey = "F4";
                                PREKYBA0.F4();
                                break;
                            case "E":
                                KKA.VirtualLastKey = "F5";
                                PREKYBA0.F5();
                                break;
                            case "F":
                                KKA.VirtualLastKey = "F6";
                                PREKYBA0.F6();
                                break;
                        }
                    }
                // Cleared after the sale so later department keys are treated as typed ones again.
                KKA.VirtualLastKey = "";
                return true;
            }
            return false;
        }

        /// <summary>
        /// F12 only passes "EXIT_NOT" to RunALL0.ShowKey.
        /// </summary>
        public static bool Exit()
        {
            if (KKA.LastKey == "F12")
            {
                RunALL0.ShowKey("EXIT_NOT");
                return true;
            }
            return false;
        }
        /// <summary>
        /// F1 to F8 differ only in the department number and default tax letter they set before
        /// calling SaleRegistering: F1–F6 map departments 1–6 to letters A–F, and F7 and F8 use
        /// letter A. Both fields must be set first because SaleRegistering reads them.
        /// </summary>
        public static bool F1()
        {
            if (KKA.LastKey == "F1" || KKA.VirtualLastKey=="F1")
            {
                Skyrius = "1";
                pPVM = "A";
                return SaleRegistering();
            }
            return false;
        }
        /// <summary>
        /// Handles Escape: clears the input line and, when the device reports status 33 as "1",
        /// sends command 57 and resets the on-screen receipt and receipt record if the device
        /// answers "OK".
        /// </summary>
        public static bool ESC()
        {
            if (KKA.LastKey == "Escape")
            {
                KKA.kkaforma.KODAS.Text = "";
                // Nothing on the subtotal and both status values 33 and 35 at "0": the key is
                // consumed with no log line.
                if (Func.Val(KKA.kkaforma.SubTotal.Text) == 0 && (KKA.pos.Status(33) == "0" & KKA.pos.Status(35) == "0"))
                {
                    return true;
                }

                if (KKA.pos.Status(33) == "1")
                {
                    // Only an "OK" reply resets the textbox, subtotal, pending per-item percentage
                    // and KKA.kvInfo; any other reply leaves them, but the receipt number is still
                    // refreshed and the log line still written below.
                    if (KKA.pos.Cmdline(57, "") == "OK")
                    {
                        KKA.kkaforma.Kvitas.Text = "";
                        KKA.kkaforma.SubTotal.Text = "0.00";
                        KKA.NuolaidaPrekei = "0.00";
                        KKA.pos.Cmdline(47, KKA.kalb[128]);
                        KKA.pos.Cmdline(35, "");
                        KKA.kvInfo = new BON();
                    }
                    // The header shows the next number: a reply such as "OK,41" gives 41 + 1 = 42
                    // after the first three characters are skipped; any reply not starting with OK
                    // shows ten zeros.
                    string Numeratorius = KKA.pos.Cmdline(113, "");
                    if (Numeratorius.StartsWith("OK"))
                    {
                        KKA.kkaforma.KvitoUP.Text = KKA.kalb[37] + " • " + (Func.Val(Numeratorius.Substring(3, Numeratorius.Length - 3)) + 1).ToString() + " • ";
                    }
                    else
                    {
                        KKA.kkaforma.KvitoUP.Text = KKA.kalb[37] + " • " + "0000000000" + " • ";
                    }
                }
                // Logged whenever the early return above was not taken, whether or not anything
                // was cancelled.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[17] + '\r' + '\n';
                return true;
            }
            return false;
        }
        public static bool F2()
        {
            if (KKA.LastKey == "F2" || KKA.VirtualLastKey == "F2")
            {
                Skyrius = "2";
                pPVM = "B";
                return SaleRegistering();
            }
            return false;
        }
        public static bool F3()
        {
            if (KKA.LastKey == "F3" || KKA.VirtualLastKey == "F3")
            {
                Skyrius = "3";
                pPVM = "C";
                return SaleRegistering();
            }
            return false;
        }
        public static bool F4()
        {
            if (KKA.LastKey == "F4" || KKA.VirtualLastKey == "F4")
            {
                Skyrius = "4";
                pPVM = "D";
                return SaleRegistering();
            }
            return false;
        }
        public static bool F5()
        {
            if (KKA.LastKey == "F5" || KKA.VirtualLastKey == "F5")
            {
                Skyrius = "5";
                pPVM = "E";
                return SaleRegistering();
            }
            return false;
        }
        public static bool F6()
        {
            if (KKA.LastKey == "F6" || KKA.VirtualLastKey == "F6")
            {
                Skyrius = "6";
                pPVM = "F";
                return SaleRegistering();
            }
            return false;
        }
        /// <summary>
        /// F11 only passes "REPORTS" to RunALL0.ShowKey.
        /// </summary>
        public static bool REPORTS()
        {
            if (KKA.LastKey == "F11")
            {
                RunALL0.ShowKey("REPORTS");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles Space, the total step: asks the device through command 76 whether to go on,
        /// reads the subtotal with command 51 and clears the payment accumulators. When the
        /// subtotal is positive, it appends a framed total block to the receipt text and switches
        /// to the "TS" key set. Returns false when the command 76 reply fails its checks, so the
        /// key counts as not handled.
        /// </summary>
        public static bool SPACE()
        {
            if (KKA.LastKey == "Space")
            {
                KKA.TotaleurSum = "1";
                string Result;
                Result = KKA.pos.Cmdline(76, "");
                // The reply must start with OK and contain more than two commas; then the four
                // characters from index 5 are read as a number, and zero there ends the method
                // with false. A reply that fails the checks logs kalb[47].
                if (Result.StartsWith("OK") & Func.CountChar(",", Result) > 2)
                {
                    if (Func.Val(Result.Substring(5, 4)) == 0)
                    {
                        return false;
                    }
                }
                else
                {
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[47] + '\r' + '\n';
                    return false;
                }

                // Command 51 with "00" returns the subtotal in cents as the field after "OK,":
                // "OK,1250,..." gives 1250 / 100 = "12.50". Without OK and more than two commas,
                // Gryzta stays "0.00".
                Result = KKA.pos.Cmdline(51, "00");
                string Gryzta = "0.00";
                if (Result.Substring(0, 2) == "OK" & Func.CountChar(",", Result) > 2)
                {
                    Gryzta = (Func.Val(Result.Substring(3, Result.IndexOfAny(",".ToCharArray(), 3) - 3)) / 100).ToString("F2").Replace(",", ".");
                    KKA.kkaforma.SubTotal.Text = Gryzta;
                    // The label and amount are fitted into 19 characters, and the label is dropped
                    // when the two together exceed 19. Example: a 9-character label and "12.50"
                    // give i = 14 and 5 padding spaces.
                    int i = KKA.kalb[125].Length + Gryzta.Length;
                    string t = KKA.kalb[125];
                    if (i > 19)
                    {
                        i = 0;
                        t = "";
                    }
                    KKA.pos.Cmdline(47, t + Func.Replicate(" ", 19 - i) + Gryzta);
                    KKA.pos.Cmdline(35, Func.Replicate("", 20));
                }
                // Tender totals are reset on every total so they start from zero for this payment.
                KKA.KvGrynais = "0.00";
                KKA.KvKreditu = "0.00";
                KKA.KvCekiais = "0.00";
                KKA.KvKortele = "0.00";
                KKA.KvPay1 = "0.00";
                KKA.KvPay2 = "0.00";
                KKA.KvPay3 = "0.00";
                KKA.KvPay4 = "0.00";
                KKA.ValiutaSum = "0.00";

                if (Func.Val(Gryzta) > 0)
                {
                    // The block is 45 characters wide like the receipt lines: a dash rule, the
                    // total label padded so the amount ends at column 45, and another rule.
                    int i = 45 - KKA.kalb[48].Length - Gryzta.Length;
                    KKA.TS_PAY_Kvite = Func.Replicate("-", 45) + '\r' + '\n';
                    KKA.TS_PAY_Kvite = KKA.TS_PAY_Kvite + KKA.kalb[48] + Func.Replicate(" ", i) + Gryzta + '\r' + '\n';
                    KKA.TS_PAY_Kvite = KKA.TS_PAY_Kvite + Func.Replicate("-", 45);
                    // The receipt text before the block is kept in JustSALE_Kvite, separately from
                    // the block held in TS_PAY_Kvite.
                    KKA.JustSALE_Kvite = KKA.kkaforma.Kvitas.Text;
                    KKA.kkaforma.Kvitas.Text = KKA.JustSALE_Kvite + KKA.TS_PAY_Kvite + '\r' + '\n';
                    // Moves the caret to the end so ScrollToCaret shows the newest line; the
                    // length test avoids Select(-1, 0) on an empty box.
                    if (KKA.kkaforma.Kvitas.Text.Length > 0)
                    {
                        KKA.kkaforma.Kvitas.Select(KKA.kkaforma.Kvitas.Text.Length - 1, 0);
                    }
                    KKA.kkaforma.Kvitas.ScrollToCaret();
                    KKA.kkaforma.KODAS.Text = "";
                    RunALL0.ShowKey("TS");
                }
                else
                {
                    // A zero or negative subtotal logs kalb[55] and keeps the current key set, yet
                    // the key still counts as handled.
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[55] + '\r' + '\n';
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles Next (Page Down) with a percentage typed in KODAS, which must pass Func.isDigit
        /// and be at most 100. On the "TS" key set it applies the percentage to the whole subtotal
        /// through command 51 with "10,-&lt;pct&gt;". Otherwise it stores a negative pending
        /// per-item percentage in KKA.NuolaidaPrekei for the next SaleRegistering call.
        /// </summary>
        public static bool Nuolaida()
        {
            if (KKA.LastKey == "Next" && KKA.kkaforma.KODAS.Text.Length != 0)
            {
                KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Trim();
                if (Func.isDigit(KKA.kkaforma.KODAS.Text) == 0)
                {
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[126] + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
                else
                    if (Func.Val(KKA.kkaforma.KODAS.Text) > 100)
                    {
                        KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[127] + '\r' + '\n';
                        KKA.kkaforma.KODAS.Text = "";
                        return true;
                    }
                // The branch depends on CMDinfo.Tag, which must not be null because ToString is
                // called on it.
                if (KKA.kkaforma.CMDinfo.Tag.ToString() == "TS")
                {
                    // Normalized to two decimals with a dot, e.g. "5" becomes "5.00", so the
                    // device gets "10,-5.00".
                    KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                    KKA.pos.Cmdline(54, Func.Replicate("-", 45));
                    string Result;
                    Result = KKA.pos.Cmdline(51, "10,-" + KKA.kkaforma.KODAS.Text);
                    // On success the reply carries the new subtotal in cents, parsed as in SPACE.
                    // Two 45-character lines are appended, the percentage line and the new
                    // subtotal line, and the same pair is fitted to 19 characters for commands 47
                    // and 35.
                    if (Result.Substring(0, 2) == "OK" & Func.CountChar(",", Result) > 2)
                    {
                        KKA.kkaforma.SubTotal.Text = (Func.Val(Result.Substring(3, Result.IndexOfAny(",".ToCharArray(), 3) - 3)) / 100).ToString("F2").Replace(",", ".");

                        string str = KKA.kalb[119] + Func.Replicate(" ", 10) + KKA.kkaforma.KODAS.Text + "%";
                        int Ind = 45 - str.Length;
                        KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + KKA.kalb[119] + Func.Replicate(" ", 10) + KKA.kkaforma.KODAS.Text + "%" + Func.Replicate(" ", Ind) + '\r' + '\n';
                        str = KKA.kalb[123] + KKA.kkaforma.SubTotal.Text;
                        Ind = 45 - str.Length;
                        KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + KKA.kalb[123] + Func.Replicate(" ", Ind) + KKA.kkaforma.SubTotal.Text + '\r' + '\n';
                        Ind = 19 - KKA.kalb[119].Length - Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Length - "%".Length;
                        KKA.pos.Cmdline(47, KKA.kalb[119] + Func.Replicate(" ", Ind) + Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2") + "%");
                        Ind = 19 - KKA.kalb[125].Length - KKA.kkaforma.SubTotal.Text.Length;
                        KKA.pos.Cmdline(35, KKA.kalb[125] + Func.Replicate(" ", Ind) + KKA.kkaforma.SubTotal.Text);
                    }
                    // Logged even when the device refused, with the first two characters of its
                    // reply as the result.
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[123] + " • " + KKA.kkaforma.KODAS.Text + " • " + Result.Substring(0, 2) + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
                else
                {
                    // Per-item mode: a leading minus is removed and one is always prepended, so
                    // "10" becomes "-10.00". SaleRegistering applies the value to the next sold
                    // line and resets it once that line is accepted.
                    KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Trim();
                    if (KKA.kkaforma.KODAS.Text.StartsWith("-"))
                    {
                        KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Substring(1);
                    }
                    KKA.NuolaidaPrekei = "-" + Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                    // Keeps the stored value no lower than -100.00.
                    if (Func.Val(KKA.NuolaidaPrekei) < -100)
                    {
                        KKA.NuolaidaPrekei = "-100.00";
                    }


                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[120] + " • " + KKA.NuolaidaPrekei + '\r' + '\n';
                    // The 19-character text for command 47 shows the percentage without its sign.
                    int Indi = 19 - KKA.kalb[119].Length - Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Length - "%".Length;
                    KKA.pos.Cmdline(47, KKA.kalb[119] + Func.Replicate(" ", Indi) + Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2") + "%");
                    KKA.pos.Cmdline(35, "");
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Handles PageUp as the surcharge counterpart of Nuolaida: the checks and layout are the
        /// same, but the subtotal command uses "11,&lt;pct&gt;" with the kalb[118] and kalb[122]
        /// labels, and the pending per-item value is stored as a positive number.
        /// </summary>
        public static bool Antkainis()
        {
            if (KKA.LastKey == "PageUp" && KKA.kkaforma.KODAS.Text.Length != 0)
            {
                KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Trim();
                if (Func.isDigit(KKA.kkaforma.KODAS.Text) == 0)
                {
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[126] + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
                else
                {
                    if (Func.Val(KKA.kkaforma.KODAS.Text) > 100)
                    {
                        KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[127] + '\r' + '\n';
                        KKA.kkaforma.KODAS.Text = "";
                        return true;
                    }
                }

                if (KKA.kkaforma.CMDinfo.Tag.ToString() == "TS")
                {
                    KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                    KKA.pos.Cmdline(54, Func.Replicate("-", 45));
                    string Result;
                    Result = KKA.pos.Cmdline(51, "11," + KKA.kkaforma.KODAS.Text);
                    if (Result.Substring(0, 2) == "OK" & Func.CountChar(",", Result) > 2)
                    {
                        KKA.kkaforma.SubTotal.Text = (Func.Val(Result.Substring(3, Result.IndexOfAny(",".ToCharArray(), 3) - 3)) / 100).ToString("F2").Replace(",", ".");

                        string str = KKA.kalb[118] + Func.Replicate(" ", 10) + KKA.kkaforma.KODAS.Text + "%";
                        int Ind = 45 - str.Length;
                        KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + KKA.kalb[118] + Func.Replicate(" ", 10) + KKA.kkaforma.KODAS.Text + "%" + Func.Replicate(" ", Ind) + '\r' + '\n';
                        str = KKA.kalb[122] + KKA.kkaforma.SubTotal.Text;
                        Ind = 45 - str.Length;
                        KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + KKA.kalb[122] + Func.Replicate(" ", Ind) + KKA.kkaforma.SubTotal.Text + '\r' + '\n';
                        Ind = 19 - KKA.kalb[118].Length - Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Length - "%".Length;
                        KKA.pos.Cmdline(47, KKA.kalb[118] + Func.Replicate(" ", Ind) + Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2") + "%");
                        Ind = 19 - KKA.kalb[125].Length - KKA.kkaforma.SubTotal.Text.Length;
                        KKA.pos.Cmdline(35, KKA.kalb[125] + Func.Replicate(" ", Ind) + KKA.kkaforma.SubTotal.Text);
                    }
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[122] + " • " + KKA.kkaforma.KODAS.Text + " • " + Result.Substring(0, 2) + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
                else
                {
                    KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Trim();
                    // A positive value marks a surcharge, and SaleRegistering picks the kalb[118]
                    // label for it; the value is capped at 100.00.
                    KKA.NuolaidaPrekei = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                    if (Func.Val(KKA.NuolaidaPrekei) > 100)
                    {
                        KKA.NuolaidaPrekei = "100.00";
                    }
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[121] + " • " + KKA.NuolaidaPrekei + '\r' + '\n';
                    int Indi = 19 - KKA.kalb[118].Length - Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Length - "%".Length;
                    KKA.pos.Cmdline(47, KKA.kalb[118] + Func.Replicate(" ", Indi) + Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2") + "%");
                    KKA.pos.Cmdline(35, "");
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Up only sends command 44 with "1".
        /// </summary>
        public static bool FEED()
        {
            if (KKA.LastKey == "Up")
            {
                KKA.pos.Cmdline(44, "1");

                return true;
            }
            return false;
        }
        /// <summary>
        /// F10 only passes "MONEY" to RunALL0.ShowKey.
        /// </summary>
        public static bool MoneyOUT_IN()
        {
            if (KKA.LastKey == "F10")
            {
                RunALL0.ShowKey("MONEY");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Registers one sale line from KODAS using the department and tax letter set by the
        /// calling F-key handler. The text is split on '*' into a first and a second number and
        /// sent to the device in the order second*first. After the device accepts the line, the
        /// receipt textbox and KKA.kvInfo are updated; the log line and subtotal refresh follow
        /// whatever the device answered. Always returns true.
        /// </summary>
        public static bool SaleRegistering()
        {
            // Empty input is consumed silently, so an F-key pressed with nothing typed does
            // nothing.
            if (KKA.kkaforma.KODAS.Text.Length == 0)
            {
                return true;
            }

            string kiekis = "1.000";
            string kaina = KKA.kkaforma.KODAS.Text.Trim();
            //Stvirtinis kiekio patikrinimas ir keitimas
            string[] arrpiece = kaina.Split('*');
            // A single number is the whole amount and no quantity part is sent.
            if (arrpiece.Length == 1)
            {
                kaina = arrpiece[0].Replace(",", ".");
                // A piece with more than four digits after its last dot is rounded to four places,
                // e.g. "1.234567" becomes "1.2346"; a piece with no dot is rounded when longer
                // than four characters, since LastIndexOf returns -1.
                if (arrpiece[0].Length - arrpiece[0].LastIndexOf(".") > 5)
                {
                    kaina = decimal.Round(Func.Val(arrpiece[0]), 4).ToString().Replace(",", ".");
                }
                kiekis = "";
            }
            if (arrpiece.Length == 2)
            {
                kaina = arrpiece[0].Replace(",", ".");
                if (kaina.Length - kaina.LastIndexOf(".") > 5)
                {
                    kaina = decimal.Round(Func.Val(kaina), 4).ToString().Replace(",", ".");
                }
                kiekis = arrpiece[1].Replace(",", ".");
                if (kiekis.Length - kiekis.LastIndexOf(".") > 5)
                {
                    kiekis = decimal.Round(Func.Val(kiekis), 4).ToString().Replace(",", ".");
                }
                // A second piece equal to one in any of these spellings is dropped, so "3*1" is
                // sent as the single amount "3" and later stored with "1" as the third SalePlu
                // argument.
                if (kiekis == "1" | kiekis == "1." | kiekis == "1." | kiekis == "1.0" | kiekis == "1.00" | kiekis == "1.000" | kiekis == "1.0000")
                {
                    kiekis = "";
                }
            }
            // Checked on the first piece only; above 999999.99 the input is cleared and kalb[52]
            // logged.
            if ((double)Func.Val(kaina.Trim()) > 999999.99)
            {
                KKA.kkaforma.KODAS.Text = "";
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + '\r' + '\n';
                return true;
            }
            // From here on kiekis is either empty or "*<second piece>", and later code tests it
            // with Length and StartsWith("*-").
            if (kiekis.Length != 0) { kiekis = "*" + kiekis; }
            // The department name comes from kalb[9]–kalb[14] for departments 1–6 and kalb[146] or
            // kalb[147] for 7 and 8, cut to at most 25 characters so the amount still fits on the
            // 45-character line. Any other Skyrius leaves the name empty.
            int ilgis = 25;
            string prekPav = "";
            switch (Skyrius)
            {
                case "1":
                    if (KKA.kalb[9].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[9].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[9].Length;
                        prekPav = KKA.kalb[9].Substring(0, KKA.kalb[9].Length);
                    }
                    break;
                case "2":
                    if (KKA.kalb[10].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[10].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[10].Length;
                        prekPav = KKA.kalb[10].Substring(0, KKA.kalb[10].Length);
                    }
                    break;
                case "3":
                    if (KKA.kalb[11].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[11].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[11].Length;
                        prekPav = KKA.kalb[11].Substring(0, KKA.kalb[11].Length);
                    }
                    break;
                case "4":
                    if (KKA.kalb[12].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[12].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[12].Length;
                        prekPav = KKA.kalb[12].Substring(0, KKA.kalb[12].Length);
                    }
                    break;
                case "5":
                    if (KKA.kalb[13].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[13].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[13].Length;
                        prekPav = KKA.kalb[13].Substring(0, KKA.kalb[13].Length);
                    }
                    break;
                case "6":
                    if (KKA.kalb[14].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[14].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[14].Length;
                        prekPav = KKA.kalb[14].Substring(0, KKA.kalb[14].Length);
                    }
                    break;
                case "7":
                    if (KKA.kalb[146].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[146].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[146].Length;
                        prekPav = KKA.kalb[146].Substring(0, KKA.kalb[146].Length);
                    }
                    break;
                case "8":
                    if (KKA.kalb[147].Length > 25)
                    {
                        ilgis = 25;
                        prekPav = KKA.kalb[147].Substring(0, ilgis);
                    }
                    else
                    {
                        ilgis = KKA.kalb[147].Length;
                        prekPav = KKA.kalb[147].Substring(0, KKA.kalb[147].Length);
                    }
                    break;

            }
            // A sale that came through ENTER uses the product's own name from preke, also limited
            // to 25 characters.
            if (KKA.VirtualLastKey.Length > 0)
            {
                prekPav = preke.Pavadinimas;
                if (prekPav.Length > 25)
                {
                    ilgis = 25;
                }
                else
                {
                    ilgis = prekPav.Length;
                }
                prekPav = prekPav.Substring(0, ilgis);
            }

            // A typed department return (negative first piece) is checked as in ENTER, against
            // lines stored under the department number. grazinama is "1" for a single amount and
            // otherwise the first piece negated: "-2*5" needs at least 2 sold, "-5" at least 1.
            if (kaina.StartsWith("-") && KKA.VirtualLastKey.Length == 0)
            {
                pluNr = Skyrius;
                var parduota = from x in KKA.kvInfo.Prekes
                               where x.Kodas == pluNr
                               select Double.Parse(x.Saleqty, System.Globalization.CultureInfo.InvariantCulture);
                double val = parduota.Sum();
                string grazinama = "1";
                if (kiekis.Length > 0)
                {
                    grazinama = (double.Parse(kaina.Replace("*", ""), System.Globalization.CultureInfo.InvariantCulture) * -1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                if (val < double.Parse(grazinama.Replace("*", ""), System.Globalization.CultureInfo.InvariantCulture))
                {
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[16] + " " + pluNr + ". " + KKA.kalb[143] + '\r' + '\n';
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
                }
            }

            // Parameter for command 48; a kka.ini KVITAS= value of exactly "I" or "S" appends that
            // letter.
            string KiekPar = "1,0000,0000";
            string Kvitas = FileFunc.Value(Application.StartupPath + "\\kka.ini", "KVITAS=");
            if (Kvitas.StartsWith("I") & Kvitas.Length == 1)
            {
                KiekPar = KiekPar + ",I";
            }
            if (Kvitas.StartsWith("S") & Kvitas.Length == 1)
            {
                KiekPar = KiekPar + ",S";
            }

            // When status values 33 and 35 are both "0", command 48 is sent first, and the command
            // 113 reply becomes kvInfo.Nr with its OK, ER and NO markers stripped.
            if (KKA.pos.Status(33) == "0" && KKA.pos.Status(35) == "0")
            {
                KKA.pos.Cmdline(48, KiekPar);
                string Rez = KKA.pos.Cmdline(113, "");
                Rez = Rez.Replace("OK,", "").Replace("ER", "").Replace("NO", "");
                KKA.kvInfo.Nr = Rez;
            }
            string Result = "ER";

            string gr = "0.00";
            string minusas = "";
            string pvmGrupe = pPVM;
            // A kka.ini PVM<department>= value of a single letter A–F overrides the default tax
            // letter for typed department sales, e.g. PVM7=B makes F7 sales use B; for ENTER sales
            // the product's letter is restored right after.
            string skyriausPvm = FileFunc.Value(Application.StartupPath + "\\kka.ini", "PVM" + Skyrius.Trim() + "=");
            if (skyriausPvm.Length == 1 & "ABCDEF".IndexOf(skyriausPvm) > -1)
            {
                pvmGrupe = skyriausPvm;
            }
            if (KKA.VirtualLastKey.Length > 0)
            {
                pvmGrupe = pPVM;
            }

            // Any minus in either piece makes the whole line negative, and every minus is then
            // removed from the pieces so the device gets one leading sign: "-2*5" is sent as
            // letter, "-", "5*2".
            if (kaina.StartsWith("-"))
            {
                minusas = "-";
            }
            if (kiekis.StartsWith("*-"))
            {
                minusas = "-";
            }
            
            // A pending per-item percentage is appended as ",<value>", e.g. ",-10.00" for a 10%
            // discount.
            string sNUOLAIDASprekei = "";
            if (Func.Val(KKA.NuolaidaPrekei) != 0)
                sNUOLAIDASprekei = "," + KKA.NuolaidaPrekei;

            // The device receives the second piece first: for "2*3.50", KAINA is "3.50" and KIEKIS
            // "*2", so the command text is the name, a tab, the letter and "3.50*2".
            string KAINA, KIEKIS;
            KAINA = kaina;
            KIEKIS = kiekis;

            if (kiekis.Length != 0)
            {
                KAINA = kiekis.Replace("*", "");
                KIEKIS = "*" + kaina;
            }

            Result = KKA.pos.Cmdline(52, prekPav + '\t' + pvmGrupe + minusas + KAINA.Replace("-", "") + KIEKIS.Replace("-", "") + sNUOLAIDASprekei);
            // Only an exact "OK" reply updates the receipt text and kvInfo; a refused line leaves
            // gr at "0.00" and the pending percentage in place for the next line.
            if (Result == "OK")
            {
                int i = 0;
                string lin1 = "";
                pvmGrupe = " " + pvmGrupe;
                // Two-piece lines get an extra line above, right-aligned to 43 characters, e.g.
                // "2.0000 x 3.5000"; gr is the product of the pieces rounded to two places,
                // "7.00".
                if (kiekis.Length != 0)
                {
                    lin1 = Func.Val(kaina).ToString("F4").Replace(",", ".") + " x " + Func.Val(kiekis.Remove(0, 1)).ToString("F4").Replace(",", ".");
                }
                i = 43 - lin1.Length;
                if (kiekis.Length != 0)
                {
                    KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + Func.Replicate(" ", i) + lin1 + '\r' + '\n';
                }
                if (kiekis.Length != 0)
                {
                    gr = (Func.Val(kiekis.Remove(0, 1)) * Func.Val(kaina)).ToString("F2").Replace(",", ".");
                }
                else
                {
                    gr = (Func.Val(kaina)).ToString("F2").Replace(",", ".");
                }

                // The main line is padded to 45 characters: with a 4-character name, gr "7.00" and
                // " A", 45 - 11 = 34 spaces go between the name and the amount.
                string eilute = prekPav + gr + pvmGrupe;
                i = 45 - eilute.Length;
                KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + prekPav + Func.Replicate(" ", i) + gr + pvmGrupe + '\r' + '\n';
                // The adjustment is the percentage of gr rounded to cents: -10 on 7.00 gives
                // -0.70, printed under a 20-character label (kalb[119], or kalb[118] when
                // positive), and gr becomes 6.30 for what is stored.
                if (Func.Val(KKA.NuolaidaPrekei) != 0)
                {
                    string nuolaidosPav = KKA.kalb[119] + "                    "; //DISCOUNT
                    double PrekNuol = (double)System.Math.Round(Func.Val(KKA.NuolaidaPrekei) / 100 * Func.Val(gr), 2);
                    if (Func.Val(KKA.NuolaidaPrekei) > 0)
                    {
                        nuolaidosPav = KKA.kalb[118] + "                    "; //EXTRA CHARGE
                    }
                    nuolaidosPav = nuolaidosPav.Substring(0, 20);

                    string nuolaidosEilute = nuolaidosPav + KKA.NuolaidaPrekei + "%" + PrekNuol.ToString("F2");
                    i = 43 - nuolaidosEilute.Length;
                    KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + nuolaidosPav + KKA.NuolaidaPrekei + "%" + Func.Replicate(" ", i) + PrekNuol.ToString("F2").Replace(",", ".") + '\r' + '\n';
                    gr = ((double)Func.Val(gr) + PrekNuol).ToString("F2");
                }

                // Reset only after an accepted line, so a percentage applies to one sale.
                KKA.NuolaidaPrekei = "0.00";

                // Without a second piece, the stored first value is "1".
                if (kiekis.Length == 0)
                {
                    kaina = "1";
                }
                // ENTER sales are stored under the product code and department sales under the
                // department number. For a department sale, a negative amount with a positive
                // first piece flips that piece's sign, e.g. "2*-5" (gr -10.00) stores "-2".
                if (KKA.VirtualLastKey.Length > 0)
                {
                    KKA.kvInfo.Prekes.Add(new SalePlu(pluNr, gr, kaina, pvmGrupe, prekPav));
                }
                else
                {
                    if (Func.Val(gr) < 0 && Func.Val(kaina) > 0)
                    {
                        kaina = (Double.Parse(kaina.Replace("*", ""), System.Globalization.CultureInfo.InvariantCulture) * -1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    KKA.kvInfo.Prekes.Add(new SalePlu(Skyrius, gr, kaina, pvmGrupe, prekPav));
                }

                // Save is called after each accepted line.
                KKA.kvInfo.Save();
            }

            // The log shows kalb[16] followed by " 1" for any department sale, or the product name
            // for an ENTER sale, together with gr and the first two reply characters, so refused
            // lines are logged too.
            string LOGpavadinimas = KKA.kalb[16] + " 1";
            if (KKA.VirtualLastKey.Length > 0)
            {
                LOGpavadinimas = prekPav;
            }
            KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + LOGpavadinimas + " • " + gr.Replace(",", ".") + " • " + Result.Substring(0, 2) + '\r' + '\n';
            if (KKA.kkaforma.Kvitas.Text.Length > 0)
            {
                KKA.kkaforma.Kvitas.Select(KKA.kkaforma.Kvitas.Text.Length - 1, 0);
            }
            KKA.kkaforma.Kvitas.ScrollToCaret();
            KKA.kkaforma.KODAS.Text = "";
            // The subtotal refresh reads the cents field as in SPACE; on a reply that fails the
            // checks, SubTotal keeps its old text.
            Result = KKA.pos.Cmdline(51, "00");
            if (Result.Substring(0, 2) == "OK" & Func.CountChar(",", Result) > 2)
            {
                KKA.kkaforma.SubTotal.Text = (Func.Val(Result.Substring(3, Result.IndexOfAny(",".ToCharArray(), 3) - 3)) / 100).ToString("F2").Replace(",", ".");
            }
            return true;

        }
        /// <summary>
        /// Departments 7 and 8 use tax letter A unless kka.ini PVM7= or PVM8= says otherwise; ENTER
        /// never dispatches to them.
        /// </summary>
        public static bool F7()
        {
            if (KKA.LastKey == "F7" || KKA.VirtualLastKey == "F7")
            {
                Skyrius = "7";
                pPVM = "A";
                return SaleRegistering();
            }
            return false;
        }
        public static bool F8()
        {
            if (KKA.LastKey == "F8" || KKA.VirtualLastKey == "F8")
            {
                Skyrius = "8";
                pPVM = "A";
                return SaleRegistering();
            }
            return false;
        }
    }
}

/*
 * Takes a payment amount typed into KODAS, adds it to one of several tender totals, redraws the
 * on-screen receipt, and talks to the device behind KKA.pos through numbered Cmdline commands.
 * When the tenders cover the subtotal the device reports, it sends each tender, closes the receipt
 * and appends the sold items to a per-day text file. Grynais does all of this. Each wrapper sets
 * KKA.VirtualLastKey for one call to reach it, F12 clears the tenders and F11_sumaValiuta toggles
 * the remaining amount between base and foreign currency. All state lives in static KKA fields,
 * where tender totals are two-decimal strings with a dot, and a handler returns false when the key
 * is not its own.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace KKA
{
    /// <summary>
    /// Stateless holder of static key handlers; every value they read or change lives in KKA and
    /// its form.
    /// </summary>
    public class ST0
    {
        //----------------------------------------------------------------------
        //--STATIC----------------------------------------------------------------
        //F1 F2 F3 F4 F5 F6 F7 F8 F9 
        public static bool Grynais()
        {

            // Since & binds tighter than ||, each F-key test is a pair: Space passes alone, but
            // F1–F9 pass only when VirtualLastKey holds the same key, which only the wrapper
            // methods below set.
            if (KKA.LastKey == "Space" ||
                KKA.LastKey == "F1" & KKA.VirtualLastKey == "F1" ||
                KKA.LastKey == "F2" & KKA.VirtualLastKey == "F2" ||
                KKA.LastKey == "F3" & KKA.VirtualLastKey == "F3" ||
                KKA.LastKey == "F4" & KKA.VirtualLastKey == "F4" ||
                KKA.LastKey == "F5" & KKA.VirtualLastKey == "F5" ||
                KKA.LastKey == "F6" & KKA.VirtualLastKey == "F6" ||
                KKA.LastKey == "F7" & KKA.VirtualLastKey == "F7" ||
                KKA.LastKey == "F8" & KKA.VirtualLastKey == "F8" ||
                KKA.LastKey == "F9" & KKA.VirtualLastKey == "F9")
            {


                // Commas become dots so that both "12,5" and "12.5" reach the checks below in the
                // same form as the stored totals.
                KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace(",", ".");

                // Re-arms the F11 toggle so its next press shows the remainder in foreign
                // currency.
                KKA.TotaleurSum = "1";


                // A zero entry is rejected before the digit check, so it gets message 53 rather
                // than 49; every rejection clears the input, logs a message and still returns
                // true.
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) == 0)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 53] + '\r' + '\n';
                    return true;
                }

                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 49] + '\r' + '\n';
                    return true;
                }

                // Caps a single entry at 999999.99; the total may still grow past this over
                // several entries.
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99m)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 52] + '\r' + '\n';
                    return true;
                }

                // Adds the entry to the tender chosen by the key and stores the sum back as F2
                // text with a dot. For example, KvKortele "10.00" plus entry "5.5" gives "15.50".
                switch (KKA.LastKey)
                {


                    case "Space":
                        {
                            KKA.KvGrynais = (Func.Val(KKA.KvGrynais) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F1":
                        {
                            KKA.KvKreditu = (Func.Val(KKA.KvKreditu) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F2":
                        {
                            KKA.KvCekiais = (Func.Val(KKA.KvCekiais) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F3":
                        {
                            KKA.KvKortele = (Func.Val(KKA.KvKortele) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F4":
                        {
                            KKA.KvPay1 = (Func.Val(KKA.KvPay1) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F5":
                        {
                            KKA.KvPay2 = (Func.Val(KKA.KvPay2) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F6":
                        {
                            KKA.KvPay3 = (Func.Val(KKA.KvPay3) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    case "F7":
                        {
                            KKA.KvPay4 = (Func.Val(KKA.KvPay4) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");
                            break;
                        }
                    // F8 and F9 add to the same currency total; they differ only in the tender
                    // letter chosen when the sale is closed.
                    case "F8":
                        {
                            KKA.ValiutaSum = (Func.Val(KKA.ValiutaSum) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");

                            break;
                        }
                    case "F9":
                        {
                            KKA.ValiutaSum = (Func.Val(KKA.ValiutaSum) + Func.Val(KKA.kkaforma.KODAS.Text.Trim())).ToString("F2").Replace(",", ".");

                            break;
                        }
                }
                
                // Lets the form repaint before the receipt text and the device calls below.
                Application.DoEvents();

                // Builds one line per non-zero tender, currency first and cash next, each
                // right-aligned to 45 columns. For example, a 7-character label and "15.50" get 45
                // − 7 − 5 = 33 spaces.
                string mokejimai = "";

                if (Func.Val(KKA.ValiutaSum) != 0)
                {
                    int tarpai = 45 - KKA.Valiuta.Length - KKA.ValiutaSum.Length;
                    mokejimai = mokejimai + KKA.Valiuta + Func.Replicate(" ", tarpai) + KKA.ValiutaSum + '\r' + '\n';
                }

                if (Func.Val(KKA.KvGrynais) != 0)
                {
                    int tarpai = 45 - KKA.kalb[39].Length - KKA.KvGrynais.Length;
                    mokejimai = mokejimai + KKA.kalb[39] + Func.Replicate(" ", tarpai) + KKA.KvGrynais + '\r' + '\n';
                }

                if (Func.Val(KKA.KvKreditu) != 0)
                {
                    int tarpai = 45 - KKA.kalb[41].Length - KKA.KvKreditu.Length;
                    mokejimai = mokejimai + KKA.kalb[41] + Func.Replicate(" ", tarpai) + KKA.KvKreditu + '\r' + '\n';
                }

                if (Func.Val(KKA.KvCekiais) != 0)
                {
                    int tarpai = 45 - KKA.kalb[42].Length - KKA.KvCekiais.Length;
                    mokejimai = mokejimai + KKA.kalb[42] + Func.Replicate(" ", tarpai) + KKA.KvCekiais + '\r' + '\n';
                }

                if (Func.Val(KKA.KvKortele) != 0)
                {
                    int tarpai = 45 - KKA.kalb[ 40].Length - KKA.KvKortele.Length;
                    mokejimai = mokejimai + KKA.kalb[ 40] + Func.Replicate(" ", tarpai) + KKA.KvKortele + '\r' + '\n';
                }

                if (Func.Val(KKA.KvPay1) != 0)
                {
                    int tarpai = 45 - KKA.kalb[ 43].Length - KKA.KvPay1.Length;
                    mokejimai = mokejimai + KKA.kalb[ 43] + Func.Replicate(" ", tarpai) + KKA.KvPay1 + '\r' + '\n';
                }

                if (Func.Val(KKA.KvPay2) != 0)
                {
                    int tarpai = 45 - KKA.kalb[ 44].Length - KKA.KvPay2.Length;
                    mokejimai = mokejimai + KKA.kalb[ 44] + Func.Replicate(" ", tarpai) + KKA.KvPay2 + '\r' + '\n';
                }

                if (Func.Val(KKA.KvPay3) != 0)
                {
                    int tarpai = 45 - KKA.kalb[ 45].Length - KKA.KvPay3.Length;
                    mokejimai = mokejimai + KKA.kalb[ 45] + Func.Replicate(" ", tarpai) + KKA.KvPay3 + '\r' + '\n';
                }

                if (Func.Val(KKA.KvPay4) != 0)
                {
                    int tarpai = 45 - KKA.kalb[ 46].Length - KKA.KvPay4.Length;
                    mokejimai = mokejimai + KKA.kalb[ 46] + Func.Replicate(" ", tarpai) + KKA.KvPay4 + '\r' + '\n';
                }

                // Rebuilds the receipt from the sale part and the payment header plus the tender
                // lines, so repeated entries replace the payment block rather than append to it.
                KKA.kkaforma.Kvitas.Text =KKA.JustSALE_Kvite+KKA.TS_PAY_Kvite+'\r'+'\n'+ mokejimai +'\r'+'\n';
                if (KKA.kkaforma.Kvitas.Text.Length > 0)
                {
                    // Moves the caret to the end so ScrollToCaret shows the newest lines; the
                    // length check avoids selecting at −1 on empty text.
                    KKA.kkaforma.Kvitas.Select(KKA.kkaforma.Kvitas.Text.Length - 1, 0);
                }
                KKA.kkaforma.Kvitas.ScrollToCaret();


                // The currency code is appended to the paid line only when some foreign currency
                // was entered.
                string valiutosKodas = "";

                if (Func.Val(KKA.ValiutaSum)> 0)
                {
                    valiutosKodas = KKA.Valiuta;
                }
                
                // Adds the currency amount as it was entered, without the exchange rate, and
                // formats with the current culture's separator, unlike the stored totals.
                string moketa = (Func.Val(KKA.KvGrynais) +Func.Val(KKA.ValiutaSum)+ Func.Val(KKA.KvKreditu) + Func.Val(KKA.KvCekiais) + Func.Val(KKA.KvKortele) + Func.Val(KKA.KvPay1) + Func.Val(KKA.KvPay2) + Func.Val(KKA.KvPay3) + Func.Val(KKA.KvPay4)).ToString("F2");


                // Padding for a 19-column line: label, one space, padding, amount and code. For
                // example, a 6-character label, "25.00" and no code give 18 − 6 − 5 − 0 = 7
                // spaces.
                int tarpaiMoketa = 18 - KKA.kalb[144].Length - moketa.Length-valiutosKodas.Length;

                KKA.pos.Cmdline(47, KKA.kalb[144] +" "+ Func.Replicate(" ", tarpaiMoketa) + moketa+valiutosKodas);

                KKA.pos.Cmdline(35, "");

                // The reply is used only if it starts with OK and has at least three commas. Its
                // first field after "OK," is the subtotal in hundredths, so "OK,1250,…" gives
                // 12.50.
                string sum1 = KKA.pos.Cmdline(51, "00");

                if (sum1.Substring(0, 2) == "OK" & Func.CountChar(",", sum1) > 2)
                {
                    decimal _subtot =
                        Decimal.Round(Func.Val(sum1.Substring(3, sum1.IndexOfAny(",".ToCharArray(), 3) - 3))
                        / 100, 2);

                    string atsakymas = "ER";
                    // Unlike the paid line, this total converts the currency amount by
                    // ValiutaKursas, rounding it separately. For example, 10.00 at 3.4528 adds
                    // 34.53.
                    decimal kiekSumoketa = Decimal.Round(Func.Val(KKA.KvGrynais) +  Func.Val(KKA.KvKreditu) + Func.Val(KKA.KvCekiais) + Func.Val(KKA.KvKortele)+ Func.Val(KKA.KvPay1) + Func.Val(KKA.KvPay2) + Func.Val(KKA.KvPay3) + Func.Val(KKA.KvPay4)+ Decimal.Round(Func.Val(KKA.ValiutaSum) * Func.Val(KKA.ValiutaKursas),2), 2);


                    // Label 51 is used while money is still owed and label 50 once the tenders
                    // reach or exceed the subtotal. The number shown is subtotal minus paid, so
                    // overpayment is negative: 12.50 − 20.00 shows "-7.50".
                    string uzrasas = KKA.kalb[51];
                    if (_subtot - kiekSumoketa <= 0)
                    {
                        uzrasas = KKA.kalb[50];
                    }
                    KKA.kkaforma.SubTotal.Text = uzrasas + " " + (_subtot - Decimal.Round(kiekSumoketa, 2)).ToString("F2").Replace(",", ".");
                    // If label and amount exceed 15 characters, only the amount is shown.
                    if (KKA.kkaforma.SubTotal.Text.Length > 15)
                    {
                        KKA.kkaforma.SubTotal.Text = (_subtot - Decimal.Round(kiekSumoketa, 2)).ToString("F2").Replace(",", ".");
                    }
                    Application.DoEvents();

                    // Tenders are sent to the device only once they cover the subtotal; otherwise
                    // control falls through to the end and the sale stays open for more entries.
                    if (_subtot <= Decimal.Round(kiekSumoketa, 2))
                    {

                        // Each non-zero tender goes to command 53 as a tab, a one-letter type and
                        // the amount with a dot, in the fixed order C, D, N, I, J, K, L, P, then
                        // currency. atsakymas keeps only the last reply, which the change
                        // calculation below reads.
                        if (Func.Val(KKA.KvKortele) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "C" + Func.Val(KKA.KvKortele).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[40] + " • " + KKA.KvKortele + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvCekiais) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "D" + Func.Val(KKA.KvCekiais).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[42] + " • " + KKA.KvCekiais + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvKreditu) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "N" + Func.Val(KKA.KvKreditu).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 41] + " • " + KKA.KvKreditu + '\r' + '\n';
                             }
                        }

                        if (Func.Val(KKA.KvPay1) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "I" + Func.Val(KKA.KvPay1).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 43] + " • " + KKA.KvPay1 + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvPay2) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "J" + Func.Val(KKA.KvPay2).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 44] + " • " + KKA.KvPay2 + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvPay3) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "K" + Func.Val(KKA.KvPay3).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 45] + " • " + KKA.KvPay3 + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvPay4) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "L" + Func.Val(KKA.KvPay4).ToString("F2").Replace(",", "."));
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 46] + " • " + KKA.KvPay4 + '\r' + '\n';
                            }
                        }

                        if (Func.Val(KKA.KvGrynais) != 0)
                        {
                            atsakymas = KKA.pos.Cmdline(53, "\t" + "P" + Func.Val(KKA.KvGrynais).ToString("F2").Replace(",", "."));
                                if (atsakymas.StartsWith("OK"))
                                {
                                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[ 39] + " • " + KKA.KvGrynais + '\r' + '\n';
                                }
                            
                        }

                        // The currency letter follows the key of this call, not the key that added
                        // each amount. After entries made with both F8 and F9, the whole currency
                        // sum is sent with the letter of the final key.
                        if (Func.Val(KKA.ValiutaSum) != 0)
                        {
                            string rusis = "e";
                            if (KKA.LastKey == "F9" || KKA.VirtualLastKey == "F9")
                            {
                                rusis = "E";
                            }

                            atsakymas = KKA.pos.Cmdline(53, "\t" + rusis + Func.Val(KKA.ValiutaSum).ToString("F2").Replace(",", "."));
                                if (atsakymas.StartsWith("OK"))
                                {
                                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.Valiuta + " • " + KKA.ValiutaSum + '\r' + '\n';
                                }

                                // For "e" currency, a reply of the form "OK,<n>" carries the
                                // change in hundredths from index 4. It is shown as a negative
                                // amount with the currency code, padded to 19 columns with the
                                // padding clamped at zero so a long label cannot make it negative.
                                if (atsakymas.StartsWith("OK,") & atsakymas.Length > 3 & rusis == "e")
                                {
                                    KKA.kkaforma.SubTotal.Text =
                                        "-" + (Func.Val(atsakymas.Substring(4, atsakymas.Length - 4)) / 100).ToString("F2") + KKA.Valiuta;
                                    int tarpaiGrazos = 19 - KKA.kalb[129].Length - KKA.kkaforma.SubTotal.Text.Length;
                                    if (tarpaiGrazos < 0)
                                    {
                                        tarpaiGrazos = 0;
                                    }
                                    KKA.pos.Cmdline(35, KKA.kalb[129] + Func.Replicate(" ", tarpaiGrazos) + KKA.kkaforma.SubTotal.Text);
                                }

                                Application.DoEvents();

                        }

                        // The reply to command 56 is kept only to be written to the log together
                        // with the receipt header text.
                        string uzdarymas = KKA.pos.Cmdline(56, "");

                        // The change defaults to "0,00" when the last tender reply is not OK.
                        // Otherwise it is read from index 4 of that reply in hundredths, so
                        // "OK,750" gives 7.50.
                        string graza = "0,00";

                        if (atsakymas.StartsWith("OK"))
                        {
                            graza =
                                (Func.Val(atsakymas.Substring(4)) / 100).ToString("F2");
                        }

                        // Resends the paid line computed before the tenders were sent.
                        KKA.pos.Cmdline(47, KKA.kalb[144] + " " + Func.Replicate(" ", tarpaiMoketa) + moketa + valiutosKodas);

                        // The change line is sent only for sales without currency, because the
                        // currency branch above has already written its own change line.
                        if (Func.Val(KKA.ValiutaSum) == 0)
                        {
                            int tarpaiGrazos = 18 - KKA.kalb[145].Length - graza.Length;
                            KKA.pos.Cmdline(35, KKA.kalb[145] + " " + Func.Replicate(" ", tarpaiGrazos) + graza);
                            
                        }

                        KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kkaforma.KvitoUP.Text.Trim() + uzdarymas + '\r' + '\n';

                        // The file and receipt-number steps run only when status 33 is "0". Any
                        // other value leaves the sale on the TS screen through the fall-through
                        // below.
                        if (KKA.pos.Status(33) == "0")
                        {
		 // The eleventh comma-separated field (index 10) of the command 110 reply, plus one, names
		 // the day file. A reply without OK uses day "0".
		 string dienosNr = KKA.pos.Cmdline(110, "");
		    if (dienosNr.StartsWith("OK"))
		    {
		        dienosNr = dienosNr.Split(new char[] { ',' })[10];
		        dienosNr= (Func.Val(dienosNr) + 1).ToString();

		    }else{dienosNr="0";}

                            // Creates the DAT folder next to the executable on first use, since
                            // AppendAllText does not create folders.
                            if (!Directory.Exists(Application.StartupPath + @"\DAT\"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + @"\DAT\");
                            }

                            // Appends one line per sold item as code;quantity;sum;name;VAT,
                            // creating the day file if it does not exist yet.
                            foreach (SalePlu p in KKA.kvInfo.Prekes)
                            {
                                System.IO.File.AppendAllText(Application.StartupPath + @"\DAT\"+dienosNr+".txt", string.Format("{0};{1};{2};{3};{4}{5}", 
                                    p.Kodas, p.Saleqty, p.SaleSum, p.Pavadinimas,p.Vat.Trim(), Environment.NewLine));
                            }

                            // Shows the next receipt number as the number after "OK," plus one.
                            // When the reply is not OK, a zero-filled placeholder is shown
                            // instead.
                            atsakymas = KKA.pos.Cmdline(113, "");
                            if (atsakymas.StartsWith("OK"))
                            {
                                KKA.kkaforma.KvitoUP.Text = KKA.kalb[37]+" • " + (Func.Val(atsakymas.Substring(3, atsakymas.Length - 3 )) + 1 ).ToString() + " • ";
                            }
                            else
                            {
                                KKA.kkaforma.KvitoUP.Text = KKA.kalb[37]+" • 0000000000 • ";
                            }
                            // Clears the receipt and the input and returns to the sales key
                            // layout, ending the payment stage.
                            KKA.kkaforma.Kvitas.Text = "";
                            KKA.kkaforma.KODAS.Text = "";
                            RunALL0.ShowKey("PREKYBA");
                            return true;

                        }
                    }


                }

                // Reached after a valid entry that does not close the sale, or when the subtotal
                // reply is not usable. The input is cleared and the payment key layout stays
                // active.
                KKA.kkaforma.KODAS.Text = "";
                RunALL0.ShowKey("TS");
                return true;
            }

            return false;

        }

        /// <summary>
        /// Discards all entered tenders before they are sent to the device. It resets every total
        /// to "0.00", shows only the sale part of the receipt and returns to the sales key layout.
        /// </summary>
        public static bool F12()
        {
            if (KKA.LastKey == "F12")
            {
                KKA.KvGrynais = "0.00";
                KKA.KvKreditu = "0.00";
                KKA.KvCekiais = "0.00";
                KKA.KvKortele = "0.00";
                KKA.KvPay1 = "0.00";
                KKA.KvPay2 = "0.00";
                KKA.KvPay3 = "0.00";
                KKA.KvPay4 = "0.00";
                KKA.ValiutaSum = "0.00";
                KKA.kkaforma.Kvitas.Text = KKA.JustSALE_Kvite;
                if (KKA.kkaforma.Kvitas.Text.Length > 0)
                {
                    KKA.kkaforma.Kvitas.Select(KKA.kkaforma.Kvitas.Text.Length - 1, 0);
                }
                KKA.kkaforma.Kvitas.ScrollToCaret();

                // Refreshes the subtotal display from the device, parsing it from hundredths as
                // Grynais does. An unusable reply leaves the previous text in place.
                string sum1 = KKA.pos.Cmdline(51, "00");
                if (sum1.Substring(0, 2) == "OK" & Func.CountChar(",", sum1) > 2)
                {
                    KKA.kkaforma.SubTotal.Text = (Func.Val(sum1.Substring(3, sum1.IndexOfAny(",".ToCharArray(), 3) - 3)) / 100).ToString("F2").Replace(",", ".");
                }
                RunALL0.ShowKey("PREKYBA");

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets VirtualLastKey to F1 so that Grynais's key pair test matches and the amount goes to
        /// credit. Grynais still also requires LastKey to be "F1". The marker is cleared afterwards
        /// so a later direct key press cannot match through a stale value. The other wrappers
        /// repeat this pattern for F2–F9.
        /// </summary>
        public static bool Kreditas()
        {
            KKA.VirtualLastKey = "F1";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Cekiais()
        {
            KKA.VirtualLastKey = "F2";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Kortele()
        {
            KKA.VirtualLastKey = "F3";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Pay1()
        {
            KKA.VirtualLastKey = "F4";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Pay2()
        {
            KKA.VirtualLastKey = "F5";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Pay3()
        {
            KKA.VirtualLastKey = "F6";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        public static bool Pay4()
        {
            KKA.VirtualLastKey = "F7";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        /// <summary>
        /// F8 records the currency sum under tender letter "e", which is also the only case where a
        /// change reply is shown in currency.
        /// </summary>
        public static bool Valiuta()
        {
            KKA.VirtualLastKey = "F8";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        /// <summary>
        /// F9 marks the currency tender with the upper-case letter "E" when the sale is closed.
        /// </summary>
        public static bool ValiutaLt()
        {
            KKA.VirtualLastKey = "F9";
            bool atlikta = Grynais();
            KKA.VirtualLastKey = "";
            return atlikta;
        }

        /// <summary>
        /// Toggles the remaining-amount display. State "1" shows the remainder divided by
        /// ValiutaKursas with the currency code and switches to "0". State "0" shows it in base
        /// currency and switches back to "1". Returns false if the key is not F11, the subtotal
        /// reply is unusable, or the state is neither value.
        /// </summary>
        public static bool F11_sumaValiuta()
        {
            if (KKA.LastKey == "F11")
            {
                string sum1 = KKA.pos.Cmdline(51, "00");

                if (sum1.Substring(0, 2) == "OK" & Func.CountChar(",", sum1) > 2)
                {
                    decimal _subtot =
                        Decimal.Round(Func.Val(sum1.Substring(3, sum1.IndexOfAny(",".ToCharArray(), 3) - 3))
                        / 100, 2);


                    // The paid total is computed the same way as in Grynais, with the currency
                    // amount converted at ValiutaKursas and rounded.
                    decimal kiekSumoketa = Decimal.Round(Func.Val(KKA.KvGrynais) + Func.Val(KKA.KvKreditu) + Func.Val(KKA.KvCekiais) + Func.Val(KKA.KvKortele) + Func.Val(KKA.KvPay1) + Func.Val(KKA.KvPay2) + Func.Val(KKA.KvPay3) + Func.Val(KKA.KvPay4)+ Decimal.Round(Func.Val(KKA.ValiutaSum) * Func.Val(KKA.ValiutaKursas),2), 2);

                   
                  switch (KKA.TotaleurSum)
                    {
                        case "1":
                            {

                                string uzrasas = KKA.kalb[51];
                                if (_subtot - kiekSumoketa <= 0)
                                {
                                    uzrasas = KKA.kalb[50];
                                }
                                // For example, a remainder of 34.53 at a rate of 3.4528 gives
                                // 10.0006, shown as "10.00" followed by the currency code. The
                                // same 15-character limit drops the label.
                                KKA.kkaforma.SubTotal.Text = uzrasas + " " + ((_subtot - Decimal.Round(kiekSumoketa, 2)) / Func.Val(KKA.ValiutaKursas)).ToString("F2").Replace(",", ".") + KKA.Valiuta;
                                if (KKA.kkaforma.SubTotal.Text.Length > 15)
                                {
                                    KKA.kkaforma.SubTotal.Text = ((_subtot - Decimal.Round(kiekSumoketa, 2)) / Func.Val(KKA.ValiutaKursas)).ToString("F2").Replace(",", ".") + KKA.Valiuta;
                                }
                                KKA.pos.Cmdline(47, KKA.kkaforma.SubTotal.Text);
                                KKA.pos.Cmdline(35, "");
                                KKA.TotaleurSum = "0";
                                Application.DoEvents();
                                return true;
                            }
                        case "0":
                            {

                                string uzrasas = KKA.kalb[51];
                                if (_subtot - kiekSumoketa <= 0)
                                {
                                    uzrasas = KKA.kalb[50];
                                }
                                // The base-currency view matches the text Grynais shows after each
                                // entry, and the display gets the same text through command 47.
                                KKA.kkaforma.SubTotal.Text = uzrasas + " " + (_subtot - Decimal.Round(kiekSumoketa, 2)).ToString("F2").Replace(",", ".");
                                if (KKA.kkaforma.SubTotal.Text.Length > 15)
                                {
                                    KKA.kkaforma.SubTotal.Text = (_subtot - Decimal.Round(kiekSumoketa, 2)).ToString("F2").Replace(",", ".");
                                }
                                KKA.pos.Cmdline(47, KKA.kkaforma.SubTotal.Text);
                                KKA.pos.Cmdline(35, "");
                                Application.DoEvents();
                                KKA.TotaleurSum = "1";
                                return true;
                            }
                    }
                }
            }
            return false;

        }
        //----------------------------------------------------------------------
    }
}

/*
 * Handles function-key commands. Each public method first checks whether KKA.LastKey names its own
 * key, and returns false otherwise so the caller can offer the key to another handler. F1–F8 read
 * an amount typed into the KODAS box, validate it and normalise it to two decimals. They then send
 * it to KKA.pos.Cmdline with command 70 and a key-specific prefix, and append the reply code and a
 * parsed remaining amount to the LOG box. F12 instead passes "PREKYBA" to RunALL0.ShowKey. All
 * handlers share form state through KKA.kkaforma and messages through KKA.kalb, and F1–F8 clear
 * KODAS on every handled path so the next entry starts empty.
 */
using System;
using System.Windows.Forms;


namespace KKA
{
    /// <summary>
    /// Holds static handlers only, with no fields of its own. Every method returns true whenever
    /// the key was its own, even when the typed input was then rejected, so true means "key
    /// consumed" rather than "command succeeded".
    /// </summary>
    public class MONEY
    {
        /// <summary>
        /// Reads no input and touches neither KODAS nor LOG; it only forwards to RunALL0.ShowKey
        /// when F12 was the last key.
        /// </summary>
        public static bool F12()
        {
            if (KKA.LastKey == "F12")
            {
                RunALL0.ShowKey("PREKYBA");
                return true;
            }
            // Not this key, so the caller can try the next handler.
            return false;
        }
        /// <summary>
        /// Sends the typed amount with a leading "-" and labels the log with kalb[132]. The
        /// validate, normalise, send, parse and log steps here are the pattern F2–F8 repeat with a
        /// different prefix and label.
        /// </summary>
        public static bool F1()
        {
            if (KKA.LastKey == "F1")
            {
                // Input that Func.isDigit does not report as 1 is discarded and logged with
                // kalb[135]; the key still counts as handled.
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }
                // Caps the amount at 999999.99, six integer digits and two decimals. Larger values
                // are cleared and logged with kalb[52].
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }
                // ToString("F2") follows the current culture and may write a comma, so the comma
                // is replaced to always send a dot. For example, 12.5 becomes "12.50", and a
                // culture's "12,50" also ends as "12.50". KODAS then shows exactly what is sent
                // and logged.
                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // Command 70 receives the prefix joined to the amount, e.g. "-12.50" for 12.5.
                string atsakymas = KKA.pos.Cmdline(70, "-" + KKA.kkaforma.KODAS.Text);
                // A reply shorter than two characters becomes "ER", so the Substring(0, 2) used in
                // the log line has two characters to take.
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                // Stays "0.00" when the reply does not have the shape parsed below.
                string liko = "0.00";
                // Only a reply longer than five characters in which Func.CountChar counts four
                // commas is parsed for the remaining amount.
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    // Reads 13 characters from index 5 as hundredths. A field of 0000000012345
                    // gives 12345 / 100 = 123.45, which is written with a dot separator like the
                    // sent amount.
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                // First log line: label, the amount as sent, and the first two characters of the
                // reply.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[132] + " " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                // Second log line: kalb[137] and the parsed or default remaining amount.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                // Cleared only after both log lines use it, since they read the normalised amount
                // from KODAS.
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same flow as F1, with an extra check that rejects negative amounts; the amount is sent
        /// with no prefix and labelled kalb[133].
        /// </summary>
        public static bool F2()
        {
            if (KKA.LastKey == "F2")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                // Negative values are cleared and logged with kalb[136]; zero passes and is sent
                // as "0.00".
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }


                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // With no prefix, 12.5 is sent as "12.50".
                string atsakymas = KKA.pos.Cmdline(70, KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[133] + " " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "E-" and tags both log lines with KKA.Valiuta in brackets after the
        /// label.
        /// </summary>
        public static bool F3()
        {
            if (KKA.LastKey == "F3")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }

                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 12.5 the device receives "E-12.50".
                string atsakymas = KKA.pos.Cmdline(70, "E-" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                // The bracketed KKA.Valiuta sits between the kalb[132] label and the amount, e.g.
                // label[X] 12.50 • code.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[132] + "[" + KKA.Valiuta + "] " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                // Unlike F1 and F2, the remaining amount is also tagged with KKA.Valiuta.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + "[" + KKA.Valiuta + "]  • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "E", labelled kalb[133]; like F3, both log lines carry KKA.Valiuta.
        /// </summary>
        public static bool F4()
        {
            if (KKA.LastKey == "F4")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }

                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 12.5 the device receives "E12.50".
                string atsakymas = KKA.pos.Cmdline(70, "E" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[133] + "[" + KKA.Valiuta + "] " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + "[" + KKA.Valiuta + "]  • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "A-", labelled kalb[139]; only the first log line carries KKA.Valiuta.
        /// </summary>
        public static bool F5()
        {
            if (KKA.LastKey == "F5")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }

                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 12.5 the device receives "A-12.50".
                string atsakymas = KKA.pos.Cmdline(70, "A-" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[139] + "[" + KKA.Valiuta + "] " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                // Unlike F3 and F4, the remaining-amount line here has no KKA.Valiuta tag.
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "A", labelled kalb[138], with no KKA.Valiuta in either log line.
        /// </summary>
        public static bool F6()
        {
            if (KKA.LastKey == "F6")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }
                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }

                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 7 the device receives "A7.00".
                string atsakymas = KKA.pos.Cmdline(70, "A" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[138] + " " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "G-", labelled kalb[141], with no KKA.Valiuta in the log.
        /// </summary>
        public static bool F7()
        {
            if (KKA.LastKey == "F7")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }

                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 12.5 the device receives "G-12.50".
                string atsakymas = KKA.pos.Cmdline(70, "G-" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }
                string liko = "0.00";
                // Any other reply shape leaves "0.00" in the second log line, as in the other
                // handlers.
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }

                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[141] + " " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends with prefix "C", labelled kalb[148], with no KKA.Valiuta in the log.
        /// </summary>
        public static bool F8()
        {
            if (KKA.LastKey == "F8")
            {
                if (Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) != 1)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[135] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) > 999999.99M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[52] + Environment.NewLine;
                    return true;
                }

                if (Func.Val(KKA.kkaforma.KODAS.Text.Trim()) < 0M)
                {
                    KKA.kkaforma.KODAS.Text = "";
                    KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[136] + Environment.NewLine;
                    return true;
                }


                KKA.kkaforma.KODAS.Text = Func.Val(KKA.kkaforma.KODAS.Text).ToString("F2").Replace(",", ".");
                // For 7 the device receives "C7.00".
                string atsakymas = KKA.pos.Cmdline(70, "C" + KKA.kkaforma.KODAS.Text);
                if (atsakymas.Length < 2)
                {
                    atsakymas = "ER";
                }

                string liko = "0.00";
                if (atsakymas.Length > 5 && Func.CountChar(",", atsakymas) == 4)
                {
                    liko = (Func.Val(atsakymas.Substring(5, 13)) / 100M).ToString("F2").Replace(",", ".");
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[148] + " " + KKA.kkaforma.KODAS.Text + " • " + atsakymas.Substring(0, 2) + Environment.NewLine;
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[137] + " • " + liko + Environment.NewLine;
                // Clearing KODAS leaves the box empty for the next key, matching every other
                // handled path in F1–F8.
                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            return false;
        }
    }
}

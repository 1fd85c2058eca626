/*
 * Routes key actions to handler classes according to the current screen mode and redraws the key
 * captions for each mode. ShowKey stores a mode string in CMDinfo.Tag and fills the key labels
 * from KKA.kalb. Do later reads that same Tag to choose which handlers to try, so both switches
 * must use identical strings. After a handler returns true, or when none does, Do gives focus to
 * KODAS, enables the sixteen key controls and, in most branches, sets KKA.LastKey to "0".
 */
using KKA;

namespace KKA
{
    /// <summary>
    /// All members are static and act on the form and fields reached through KKA, so there is no
    /// per-instance state.
    /// </summary>
    public class RunALL0
    {
        /// <summary>
        /// Reads the mode from CMDinfo.Tag and calls that mode's handlers one at a time in a fixed
        /// order. The first handler to return true ends the call after the reset, so a handler
        /// listed earlier wins when two could act. The handlers take no arguments, so whatever they
        /// test comes from shared state, not from Do. A null Tag makes ToString throw. A Tag that
        /// matches no case leaves focus, LastKey and the key states untouched, because there is no
        /// default branch.
        /// </summary>
        public static void Do()
        {
            switch (KKA.kkaforma.CMDinfo.Tag.ToString())
            {
                // Seventeen handlers are tried, from ENTER down to SPACE.
                case "PREKYBA":
                    if (PREKYBA0.ENTER())
                    {
                        // Success reset, repeated after every handler in every mode: focus returns
                        // to KODAS, LastKey is overwritten with "0", and all sixteen key controls
                        // are enabled.
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // Reached only when ENTER returned false. Each later check likewise runs only
                    // if every earlier one in this case returned false.
                    if (PREKYBA0.Exit())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F1())
                    {
                        KKA.kkaforma.KODAS.Select();
                        // KeyEnabled only sets Enabled flags and does not read LastKey, so calling
                        // it before the LastKey assignment gives the same result as the other
                        // branches.
                        KeyEnabled(true);
                        KKA.LastKey = "0";
                        return;
                    }

                    if (PREKYBA0.F2())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F3())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F4())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F5())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F6())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F7())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.F8())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.Antkainis())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.Nuolaida())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // PREKYBA0.REPORTS is a separate method from the REPORTS0 handlers that the
                    // "REPORTS" case below calls.
                    if (PREKYBA0.REPORTS())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.MoneyOUT_IN())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // ESC is checked only after fourteen other handlers have returned false.
                    if (PREKYBA0.ESC())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.FEED())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.SPACE())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // Fallback when no PREKYBA handler returned true. Focus and keys are reset as
                    // after a success, but LastKey keeps its current value, unlike the fallbacks
                    // of every other mode.
                    KKA.kkaforma.KODAS.Select();
                    KeyEnabled(true);

                    break;
                // Two handlers, exit_yes before exit_no. ShowKey gives captions only to ESC and
                // F12 in this mode.
                case "EXIT_NOT":
                    if (EXIT_NOT0.exit_yes())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (EXIT_NOT0.exit_no())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // In every mode except PREKYBA, the fallback repeats the success steps
                    // exactly. A handler's true therefore only stops later handlers from being
                    // tried; it does not change the final focus, LastKey or key states.
                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;

                // Eight REPORTS0 handlers. F12 sits between F6_Statusas and F7_EKJ, not at the
                // end.
                case "REPORTS":

                    if (REPORTS0.F1_X())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F2_Z())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F3_SFA())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F4_IFA())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F5_Testas())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F6_Statusas())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (REPORTS0.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // Tried after F12, so if both would act on the same state, only F12 runs.
                    if (REPORTS0.F7_EKJ())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }
                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;

                // Handlers F1 to F8 and then F12. There are none for F9 to F11, so those keys
                // always end in the fallback.
                case "MONEY":
                    if (MONEY.F1())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F2())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F3())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F4())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F5())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F6())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F7())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (MONEY.F8())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }


                    if (MONEY.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }
                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;

                case "FA":
                    // FA0.Do is tried before FA0.F12. These are the only two handlers for this
                    // mode.
                    if (FA0.Do())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }
                    if (FA0.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }
                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;

                // Twelve ST0 handlers come first, then PREKYBA0's Antkainis and Nuolaida, so those
                // two actions are also reachable in this mode.
                case "TS":
                    if (ST0.Grynais())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Kreditas())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Cekiais())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Kortele())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    // Pay1 to Pay4 are tried in numeric order, only after Grynais, Kreditas,
                    // Cekiais and Kortele have all returned false.
                    if (ST0.Pay1())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Pay2())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Pay3())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Pay4())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.Valiuta())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.ValiutaLt())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.F11_sumaValiuta())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (ST0.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }


                    // The same method the PREKYBA case calls. Here it is reached only when none of
                    // the ST0 handlers returned true.
                    if (PREKYBA0.Antkainis())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (PREKYBA0.Nuolaida())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);

                    break;
                // Handlers in order: ENTER, F12, PgDown_10 and then PgUp_9.
                case "STATUSAS":
                    if (Statusas.ENTER())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (Statusas.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (Statusas.PgDown_10())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    if (Statusas.PgUp_9())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;

                // Only F12 is tried. Every other key goes straight to the fallback reset.
                case "EKJ":
                    if (EKJ.F12())
                    {
                        KKA.kkaforma.KODAS.Select();
                        KKA.LastKey = "0";
                        KeyEnabled(true);
                        return;
                    }

                    KKA.kkaforma.KODAS.Select();
                    KKA.LastKey = "0";
                    KeyEnabled(true);
                    break;
            }
        }

        /// <summary>
        /// Switches the visible key set to the mode named by Medis. Key2null first blanks every
        /// caption, so any key the chosen case does not set stays empty. Each case stores the mode
        /// string in CMDinfo.Tag for Do and copies captions from KKA.kalb by index. Leading zeros
        /// in literals such as 009 do not make them octal in C#, so 009 is index 9. An unknown
        /// Medis leaves all captions blank and Tag unchanged.
        /// </summary>
        public static void ShowKey(string Medis)
        {
            Key2null();
            switch (Medis)
            {
                case "PREKYBA":
                    // Must equal Do's case label exactly. A string switch compares ordinally and
                    // case-sensitively, and a mismatch makes Do ignore keys in this mode.
                    KKA.kkaforma.CMDinfo.Tag = "PREKYBA";
                    KKA.kkaforma.CMDinfo.Text = KKA.kalb[0];
                    KKA.kkaforma.ESC.Text = KKA.kalb[15];
                    KKA.kkaforma.F1.Text = KKA.kalb[009];
                    KKA.kkaforma.F2.Text = KKA.kalb[010];
                    KKA.kkaforma.F3.Text = KKA.kalb[011];
                    KKA.kkaforma.F4.Text = KKA.kalb[012];
                    KKA.kkaforma.F5.Text = KKA.kalb[013];
                    KKA.kkaforma.F6.Text = KKA.kalb[014];
                    KKA.kkaforma.F7.Text = KKA.kalb[146];
                    KKA.kkaforma.F8.Text = KKA.kalb[147];
                    KKA.kkaforma.F11.Text = KKA.kalb[018];
                    // F9 gets no caption in this mode and stays blank after Key2null, although
                    // KeyEnabled still enables it.
                    KKA.kkaforma.F10.Text = KKA.kalb[134];
                    KKA.kkaforma.F12.Text = KKA.kalb[001];
                    KKA.kkaforma.PGUP.Text = KKA.kalb[118];
                    KKA.kkaforma.PGDN.Text = KKA.kalb[119];
                    KKA.kkaforma.SPACE.Text = KKA.kalb[038];

                    break;

                case "EXIT_NOT":

                    // Only CMDinfo, ESC and F12 are set. The other fourteen key captions stay
                    // blank.
                    KKA.kkaforma.CMDinfo.Tag = "EXIT_NOT";
                    KKA.kkaforma.CMDinfo.Text = KKA.kalb[004];
                    KKA.kkaforma.ESC.Text = KKA.kalb[002];
                    KKA.kkaforma.F12.Text = KKA.kalb[003];
                    break;
                case "REPORTS":

                    KKA.kkaforma.CMDinfo.Tag = "REPORTS";
                    KKA.kkaforma.CMDinfo.Text = KKA.kalb[019];
                    KKA.kkaforma.F1.Text = KKA.kalb[020];
                    KKA.kkaforma.F2.Text = KKA.kalb[021];
                    KKA.kkaforma.F3.Text = KKA.kalb[025];
                    KKA.kkaforma.F4.Text = KKA.kalb[026];
                    KKA.kkaforma.F5.Text = KKA.kalb[024];
                    KKA.kkaforma.F6.Text = KKA.kalb[056];
                    KKA.kkaforma.F7.Text = KKA.kalb[112];
                    KKA.kkaforma.F12.Text = KKA.kalb[001];
                    break;

                case "MONEY":
                    // No CMDinfo.Text is set here, nor in FA and TS, and Key2null does not clear
                    // it, so the prompt keeps the previous mode's text.
                    KKA.kkaforma.CMDinfo.Tag = "MONEY";
                    KKA.kkaforma.F1.Text = KKA.kalb[132];
                    KKA.kkaforma.F2.Text = KKA.kalb[133];
                    // F3 and F4 reuse the F1 and F2 texts with KKA.Valiuta appended in brackets
                    // and no space. If kalb[132] is "A" and Valiuta is "B", F3 reads "A[B]".
                    KKA.kkaforma.F3.Text = KKA.kalb[132] + "[" + KKA.Valiuta + "]";
                    KKA.kkaforma.F4.Text = KKA.kalb[133] + "[" + KKA.Valiuta + "]";
                    KKA.kkaforma.F5.Text = KKA.kalb[139];
                    KKA.kkaforma.F6.Text = KKA.kalb[138];
                    KKA.kkaforma.F7.Text = KKA.kalb[141];
                    KKA.kkaforma.F8.Text = KKA.kalb[148];
                    KKA.kkaforma.F12.Text = KKA.kalb[001];
                    break;

                case "FA":

                    // Only F12 gets a caption in this mode.
                    KKA.kkaforma.CMDinfo.Tag = "FA";

                    KKA.kkaforma.F12.Text = KKA.kalb[001];
                    break;

                case "TS":

                    KKA.kkaforma.CMDinfo.Tag = "TS";

                    // SPACE uses index 39 here, while PREKYBA uses 38.
                    KKA.kkaforma.SPACE.Text = KKA.kalb[39];

                    KKA.kkaforma.F1.Text = KKA.kalb[41];
                    KKA.kkaforma.F2.Text = KKA.kalb[42];
                    KKA.kkaforma.F3.Text = KKA.kalb[40];

                    KKA.kkaforma.F4.Text = KKA.kalb[43];
                    KKA.kkaforma.F5.Text = KKA.kalb[44];
                    KKA.kkaforma.F6.Text = KKA.kalb[45];
                    KKA.kkaforma.F7.Text = KKA.kalb[46];
                    // F8 shows the bare Valiuta value. F9 joins Valiuta and kalb[117] with no
                    // separator. F11 puts a space before the bracket, so kalb[131] "A" with
                    // Valiuta "B" gives "A [B]".
                    KKA.kkaforma.F8.Text = KKA.Valiuta;
                    KKA.kkaforma.F9.Text = KKA.Valiuta+KKA.kalb[117];
                    KKA.kkaforma.F11.Text = KKA.kalb[131] + " [" + KKA.Valiuta + "]";
                    KKA.kkaforma.F12.Text = KKA.kalb[001];

                    KKA.kkaforma.PGUP.Text = KKA.kalb[118];
                    KKA.kkaforma.PGDN.Text = KKA.kalb[119];

                    break;

                case "STATUSAS":

                    // PGDN and PGUP take indices 111 and 110 here, not the 119 and 118 used by
                    // PREKYBA and TS.
                    KKA.kkaforma.CMDinfo.Tag = "STATUSAS";
                    KKA.kkaforma.CMDinfo.Text = KKA.kalb[057];

                    KKA.kkaforma.F12.Text = KKA.kalb[001];

                    KKA.kkaforma.PGDN.Text = KKA.kalb[111];
                    KKA.kkaforma.PGUP.Text = KKA.kalb[110];

                    break;

                case "EKJ":

                    KKA.kkaforma.CMDinfo.Tag = "EKJ";
                    KKA.kkaforma.CMDinfo.Text = KKA.kalb[113];

                    KKA.kkaforma.F12.Text = KKA.kalb[001];

                    break;
            }
        }

        /// <summary>
        /// Blanks the captions of the sixteen key controls. CMDinfo and the Enabled flags are left
        /// as they are, so a key with an empty caption can still be enabled.
        /// </summary>
        public static void Key2null()
        {
            KKA.kkaforma.ESC.Text = "";
            KKA.kkaforma.SPACE.Text = "";
            KKA.kkaforma.PGDN.Text = "";
            KKA.kkaforma.PGUP.Text = "";
            KKA.kkaforma.F1.Text = "";
            KKA.kkaforma.F2.Text = "";
            KKA.kkaforma.F3.Text = "";
            KKA.kkaforma.F4.Text = "";
            KKA.kkaforma.F5.Text = "";
            KKA.kkaforma.F6.Text = "";
            KKA.kkaforma.F7.Text = "";
            KKA.kkaforma.F8.Text = "";
            KKA.kkaforma.F9.Text = "";
            KKA.kkaforma.F10.Text = "";
            KKA.kkaforma.F11.Text = "";
            KKA.kkaforma.F12.Text = "";
        }

        /// <summary>
        /// Sets Enabled to val on the same sixteen controls that Key2null clears. No subset can be
        /// switched on its own, so all keys are on or all are off together.
        /// </summary>
        public static void KeyEnabled(bool val)
        {
            KKA.kkaforma.F1.Enabled = val;
            KKA.kkaforma.F2.Enabled = val;
            KKA.kkaforma.F3.Enabled = val;
            KKA.kkaforma.F4.Enabled = val;
            KKA.kkaforma.F5.Enabled = val;
            KKA.kkaforma.F6.Enabled = val;
            KKA.kkaforma.F7.Enabled = val;
            KKA.kkaforma.F8.Enabled = val;
            KKA.kkaforma.F9.Enabled = val;
            KKA.kkaforma.F10.Enabled = val;
            KKA.kkaforma.F11.Enabled = val;
            KKA.kkaforma.F12.Enabled = val;
            KKA.kkaforma.ESC.Enabled = val;
            KKA.kkaforma.SPACE.Enabled = val;
            KKA.kkaforma.PGDN.Enabled = val;
            KKA.kkaforma.PGUP.Enabled = val;
        }

        /// <summary>
        /// Returns false when KKA.LastKey is exactly one of "NumPad0" to "NumPad9", and true for
        /// anything else. That includes null, the "0" that Do stores, and other casing such as
        /// "numpad1", since == compares strings ordinally.
        /// </summary>
        public static bool KeyPress()
        {
            if (KKA.LastKey == "NumPad1") return false;
            if (KKA.LastKey == "NumPad2") return false;
            if (KKA.LastKey == "NumPad3") return false;
            if (KKA.LastKey == "NumPad4") return false;
            if (KKA.LastKey == "NumPad5") return false;
            if (KKA.LastKey == "NumPad6") return false;
            if (KKA.LastKey == "NumPad7") return false;
            if (KKA.LastKey == "NumPad8") return false;
            if (KKA.LastKey == "NumPad9") return false;
            if (KKA.LastKey == "NumPad0") return false;
            return true;
        }
    }
}

/*
 * Reads a report range in two Return presses from the KODAS box, with KKA.FA_Range holding the
 * stage between calls. In the FROM stage a 4-digit number or a 6-digit ddMMyy date is checked,
 * stored in FA_RangeFrom, and the stage moves to TILL. In the TILL stage the end value must have
 * the same form and must not come before the start. It is then passed with the start to
 * KKA.pos.Cmdline under a command picked by FA_Type, and the screen returns to REPORTS. Each
 * rejection appends a KKA.kalb message to LOG and keeps the stage.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace KKA
{
// ------------------------------------------------------------

        public class FA0
        {
        public	static bool Do() // Funkcija skirta testi pradeta is skyriaus REPORTS.

                {

			// Once the key is Return and a stage is set, the method returns true even when input
			// is rejected, so the key is consumed and the user retypes.
			if (KKA.LastKey != "Return") return false;
			if (KKA.FA_Range == "FROM")
				{
				// An empty box passes this digit test; the length check below catches it.
				if (Func.isJustDigit(KKA.kkaforma.KODAS.Text) == 0)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[32] + '\r' + '\n';
                    return true;

					}
				// Since & binds tighter than |, this rejects every length except 4 and 6.
				if (KKA.kkaforma.KODAS.Text.Length < 4 | KKA.kkaforma.KODAS.Text.Length > 6 | KKA.kkaforma.KODAS.Text.Length>4 & KKA.kkaforma.KODAS.Text.Length<6)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[30] + '\r' + '\n';
                    return true;

					}
				if (KKA.kkaforma.KODAS.Text.Length == 6)
					{
					try
						{
						// Turns ddMMyy into dd.MM.20yy for ParseExact, so the year is always read
						// as 20yy; an impossible day, such as day 31 in month 02, throws and is
						// reported.
						string s = KKA.kkaforma.KODAS.Text.Substring(0, 2) + "." + KKA.kkaforma.KODAS.Text.Substring(2, 2) + ".20" + KKA.kkaforma.KODAS.Text.Substring(4, 2);
						DateTime d = System.DateTime.ParseExact(s, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
						}
					catch
						{
						KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[35] + '\r' + '\n';
						return true;

						}
					}

				// Only a 4- or 6-digit code gets here; the start is kept, the stage moves to TILL
				// and any old end value is cleared.
				if (KKA.kkaforma.KODAS.Text.Length > 0 & KKA.kkaforma.KODAS.Text.Length == 4 || KKA.kkaforma.KODAS.Text.Length == 6)
					{
						KKA.kkaforma.CMDinfo.Text = KKA.kalb[29];
						Application.DoEvents();
						KKA.FA_Range = "TILL";
						KKA.FA_RangeFrom = KKA.kkaforma.KODAS.Text;
						KKA.FA_RangeTo = "";
					}
                    KKA.kkaforma.KODAS.Text = "";
                    return true;
				}
			if (KKA.FA_Range == "TILL")
				{
				if (Func.isJustDigit(KKA.kkaforma.KODAS.Text) == 0)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[32] + '\r' + '\n';
                    return true;

					}
				if (KKA.kkaforma.KODAS.Text.Length < 4 | KKA.kkaforma.KODAS.Text.Length > 6 | KKA.kkaforma.KODAS.Text.Length > 4 & KKA.kkaforma.KODAS.Text.Length < 6)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[30] + '\r' + '\n';
                    return true;

					}
				// The end value must use the same form as the start: number with number, date with
				// date.
				if (KKA.FA_RangeFrom.Length == 4 & KKA.kkaforma.KODAS.Text.Length != 4)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[31] + '\r' + '\n';
                    return true;

					}
				if (KKA.FA_RangeFrom.Length == 6 & KKA.kkaforma.KODAS.Text.Length != 6)
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[33] + '\r' + '\n';
                    return true;

					}
				if (KKA.kkaforma.KODAS.Text.Length == 6)
					{
					try
						{
						string s = KKA.kkaforma.KODAS.Text.Substring(0, 2) + "." + KKA.kkaforma.KODAS.Text.Substring(2, 2) + ".20" + KKA.kkaforma.KODAS.Text.Substring(4, 2);
						DateTime d = System.DateTime.ParseExact(s, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
						}
					catch
						{
						KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[35] + '\r' + '\n';
						return true;
						}
					}
				if (KKA.kkaforma.KODAS.Text.Length == 6)
					{
					
					// Reorders both codes from ddMMyy to yyMMdd so numeric order follows calendar
					// order; compared as plain ddMMyy, day 31 of month 01 (3101yy) would rank
					// above day 01 of month 02 (0102yy). An equal end date is accepted.
					if (Func.Val(KKA.kkaforma.KODAS.Text.Substring(4, 2) + KKA.kkaforma.KODAS.Text.Substring(2, 2) + KKA.kkaforma.KODAS.Text.Substring(0, 2)) < Func.Val(KKA.FA_RangeFrom.Substring(4, 2) + KKA.FA_RangeFrom.Substring(2, 2) + KKA.FA_RangeFrom.Substring(0, 2)))
						{
						KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[36] + '\r' + '\n';
						return true;

						}
					}
				// Four-digit values compare as numbers; an equal end is accepted, only a smaller
				// one is refused.
				if (KKA.kkaforma.KODAS.Text.Length == 4 & Func.Val(KKA.FA_RangeFrom) > Func.Val(KKA.kkaforma.KODAS.Text))
					{
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[34] + '\r' + '\n';
                    return true;

					}

				if (KKA.kkaforma.KODAS.Text.Length > 0 & KKA.kkaforma.KODAS.Text.Length == 4 || KKA.kkaforma.KODAS.Text.Length == 6)
					{
					KKA.FA_RangeTo = KKA.kkaforma.KODAS.Text;
					KKA.kkaforma.CMDinfo.Text = KKA.kalb[27];
					Application.DoEvents();
                    string atsakymas;
                    // The command code depends on the report type and on whether the range is
                    // numeric (4 digits) or dated (6 digits). The values go as "from,to", and the
                    // first two characters of the reply are logged.
                    switch (KKA.FA_Type)
                        {
                        case "SUMINE":
                            if ( KKA.FA_RangeFrom.Length == 4 )
                               {
                               atsakymas = KKA.pos.Cmdline(95, KKA.FA_RangeFrom + "," + KKA.FA_RangeTo);
                               KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[26] + " • " + atsakymas.Substring(0, 2)  + '\r' + '\n';
                              }
                           else
                               {
                               atsakymas = KKA.pos.Cmdline(79, KKA.FA_RangeFrom + "," + KKA.FA_RangeTo);
                               KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[26] + " • " + atsakymas.Substring(0, 2) + '\r' + '\n';
                               }
                            break;
                        case "ISSAMI":
                           if ( KKA.FA_RangeFrom.Length == 6 )
                               {
                               atsakymas = KKA.pos.Cmdline(94, KKA.FA_RangeFrom + "," + KKA.FA_RangeTo);
                               KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[26] + " • " + atsakymas.Substring(0, 2)  + '\r' + '\n';
                              }
                           else
                               { 
                               atsakymas = KKA.pos.Cmdline(73, KKA.FA_RangeFrom + "," + KKA.FA_RangeTo);
                               KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[26] + " • " + atsakymas.Substring(0, 2) + '\r' + '\n';
                               }
                            break;
                        // Any other report type sends nothing but still clears the box and returns
                        // to REPORTS.
                        default:
                            break;
                        };
					KKA.kkaforma.KODAS.Text = "";
                    RunALL0.ShowKey("REPORTS");

                    }
                    return true;
				}
            // Returns false when neither stage is set, leaving the key to other handlers.
            return false;
        }

// ------------------------------------------------------------

	public static bool F12() {

			if (KKA.LastKey != "F12") return false;
                RunALL0.ShowKey("REPORTS");  // GRIZTA ATGAL
                return true;
			}

// ------------------------------------------------------------

	} // CLASS

} //NAMESPACE

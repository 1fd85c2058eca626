/*
 * Handles keys on the main form's status and command panel and fills its status checkboxes from
 * the device. Each key handler compares KKA.LastKey with one key name. It acts and returns true
 * only on a match, and otherwise returns false without touching anything. StatusRefresh labels and
 * ticks the checkboxes from kalb texts and pos.Status flags. ENTER runs a two-step command entry
 * whose step is kept in KKA.STATUS_CMD: first a numeric command number, then its argument text,
 * which goes to pos.Cmdline. The Page Up and Page Down handlers insert marker characters that
 * ENTER turns into tab and newline before sending.
 */
using System;
using System.Windows.Forms;

namespace KKA {
public class Statusas {
	/// <summary>
	/// On F12 the panel5 area is hidden before RunALL0.ShowKey("REPORTS") is called.
	/// </summary>
	public static bool F12() {
		if (KKA.LastKey == "F12") {
			KKA.kkaforma.panel5.Visible = false;
			RunALL0.ShowKey("REPORTS");
			return true;
		}
		else return false;
	}
	/// <summary>
	/// Sets the caption and state of 48 checkboxes. Captions come from kalb[58] through kalb[105],
	/// in order. A box is ticked only when pos.Status for its flag index returns exactly "1"; any
	/// other reply, including an empty one, leaves it unticked.
	/// </summary>
	public static void StatusRefresh() {
		KKA.kkaforma.checkBox1.Text = KKA.kalb[58];
		if(KKA.pos.Status(10) == "1") {
			KKA.kkaforma.checkBox1.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox1.Checked = false;
		}
		KKA.kkaforma.checkBox2.Text = KKA.kalb[59];
		if(KKA.pos.Status(11) == "1") {
			KKA.kkaforma.checkBox2.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox2.Checked = false;
		}
		KKA.kkaforma.checkBox3.Text = KKA.kalb[60];
		if(KKA.pos.Status(12) == "1") {
			KKA.kkaforma.checkBox3.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox3.Checked = false;
		}
		KKA.kkaforma.checkBox4.Text = KKA.kalb[61];
		if(KKA.pos.Status(13) == "1") {
			KKA.kkaforma.checkBox4.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox4.Checked = false;
		}
		// When kka.ini in the startup folder has FB_DISPLAY_ON=1, checkBox4 is forced off whatever
		// Status(13) reported. This must stay after the Status(13) check, or that check would
		// overwrite the override.
		if(FileFunc.Value(Application.StartupPath + "\\kka.ini", "FB_DISPLAY_ON=") == "1") {
			KKA.kkaforma.checkBox4.Checked = false;
		}
		KKA.kkaforma.checkBox5.Text = KKA.kalb[62];
		if(KKA.pos.Status(14) == "1") {
			KKA.kkaforma.checkBox5.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox5.Checked = false;
		}
		KKA.kkaforma.checkBox6.Text = KKA.kalb[63];
		if(KKA.pos.Status(15) == "1") {
			KKA.kkaforma.checkBox6.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox6.Checked = false;
		}
		KKA.kkaforma.checkBox7.Text = KKA.kalb[64];
		if(KKA.pos.Status(16) == "1") {
			KKA.kkaforma.checkBox7.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox7.Checked = false;
		}
		KKA.kkaforma.checkBox8.Text = KKA.kalb[65];
		if(KKA.pos.Status(17) == "1") {
			KKA.kkaforma.checkBox8.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox8.Checked = false;
		}
		KKA.kkaforma.checkBox9.Text = KKA.kalb[66];
		// Flag indexes run in groups of eight: 10–17, 20–27, 30–37, 40–47, 50–57 and 60–67.
		// Indexes ending in 8 or 9 are skipped. So after checkBox8 (index 17, kalb[65]), checkBox9
		// reads index 20 with kalb[66].
		if(KKA.pos.Status(20) == "1") {
			KKA.kkaforma.checkBox9.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox9.Checked = false;
		}
		KKA.kkaforma.checkBox10.Text = KKA.kalb[67];
		if(KKA.pos.Status(21) == "1") {
			KKA.kkaforma.checkBox10.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox10.Checked = false;
		}
		KKA.kkaforma.checkBox11.Text = KKA.kalb[68];
		if(KKA.pos.Status(22) == "1") {
			KKA.kkaforma.checkBox11.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox11.Checked = false;
		}
		KKA.kkaforma.checkBox12.Text = KKA.kalb[69];
		if(KKA.pos.Status(23) == "1") {
			KKA.kkaforma.checkBox12.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox12.Checked = false;
		}
		KKA.kkaforma.checkBox13.Text = KKA.kalb[70];
		if(KKA.pos.Status(24) == "1") {
			KKA.kkaforma.checkBox13.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox13.Checked = false;
		}
		KKA.kkaforma.checkBox14.Text = KKA.kalb[71];
		if(KKA.pos.Status(25) == "1") {
			KKA.kkaforma.checkBox14.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox14.Checked = false;
		}
		KKA.kkaforma.checkBox15.Text = KKA.kalb[72];
		if(KKA.pos.Status(26) == "1") {
			KKA.kkaforma.checkBox15.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox15.Checked = false;
		}
		KKA.kkaforma.checkBox16.Text = KKA.kalb[73];
		if(KKA.pos.Status(27) == "1") {
			KKA.kkaforma.checkBox16.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox16.Checked = false;
		}
		KKA.kkaforma.checkBox17.Text = KKA.kalb[74];
		if(KKA.pos.Status(30) == "1") {
			KKA.kkaforma.checkBox17.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox17.Checked = false;
		}
		KKA.kkaforma.checkBox18.Text = KKA.kalb[75];
		if(KKA.pos.Status(31) == "1") {
			KKA.kkaforma.checkBox18.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox18.Checked = false;
		}
		KKA.kkaforma.checkBox19.Text = KKA.kalb[76];
		if(KKA.pos.Status(32) == "1") {
			KKA.kkaforma.checkBox19.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox19.Checked = false;
		}
		KKA.kkaforma.checkBox20.Text = KKA.kalb[77];
		if(KKA.pos.Status(33) == "1") {
			KKA.kkaforma.checkBox20.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox20.Checked = false;
		}
		KKA.kkaforma.checkBox21.Text = KKA.kalb[78];
		if(KKA.pos.Status(34) == "1") {
			KKA.kkaforma.checkBox21.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox21.Checked = false;
		}
		KKA.kkaforma.checkBox22.Text = KKA.kalb[79];
		if(KKA.pos.Status(35) == "1") {
			KKA.kkaforma.checkBox22.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox22.Checked = false;
		}
		KKA.kkaforma.checkBox23.Text = KKA.kalb[80];
		if(KKA.pos.Status(36) == "1") {
			KKA.kkaforma.checkBox23.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox23.Checked = false;
		}
		KKA.kkaforma.checkBox24.Text = KKA.kalb[81];
		if(KKA.pos.Status(37) == "1") {
			KKA.kkaforma.checkBox24.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox24.Checked = false;
		}
		KKA.kkaforma.checkBox25.Text = KKA.kalb[82];
		if(KKA.pos.Status(40) == "1") {
			KKA.kkaforma.checkBox25.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox25.Checked = false;
		}
		KKA.kkaforma.checkBox26.Text = KKA.kalb[83];
		if(KKA.pos.Status(41) == "1") {
			KKA.kkaforma.checkBox26.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox26.Checked = false;
		}
		KKA.kkaforma.checkBox27.Text = KKA.kalb[84];
		if(KKA.pos.Status(42) == "1") {
			KKA.kkaforma.checkBox27.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox27.Checked = false;
		}
		KKA.kkaforma.checkBox28.Text = KKA.kalb[85];
		if(KKA.pos.Status(43) == "1") {
			KKA.kkaforma.checkBox28.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox28.Checked = false;
		}
		KKA.kkaforma.checkBox29.Text = KKA.kalb[86];
		if(KKA.pos.Status(44) == "1") {
			KKA.kkaforma.checkBox29.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox29.Checked = false;
		}
		KKA.kkaforma.checkBox30.Text = KKA.kalb[87];
		if(KKA.pos.Status(45) == "1") {
			KKA.kkaforma.checkBox30.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox30.Checked = false;
		}
		KKA.kkaforma.checkBox31.Text = KKA.kalb[88];
		if(KKA.pos.Status(46) == "1") {
			KKA.kkaforma.checkBox31.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox31.Checked = false;
		}
		KKA.kkaforma.checkBox32.Text = KKA.kalb[89];
		if(KKA.pos.Status(47) == "1") {
			KKA.kkaforma.checkBox32.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox32.Checked = false;
		}
		KKA.kkaforma.checkBox33.Text = KKA.kalb[90];
		if(KKA.pos.Status(50) == "1") {
			KKA.kkaforma.checkBox33.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox33.Checked = false;
		}
		KKA.kkaforma.checkBox34.Text = KKA.kalb[91];
		if(KKA.pos.Status(51) == "1") {
			KKA.kkaforma.checkBox34.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox34.Checked = false;
		}
		KKA.kkaforma.checkBox35.Text = KKA.kalb[92];
		if(KKA.pos.Status(52) == "1") {
			KKA.kkaforma.checkBox35.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox35.Checked = false;
		}
		KKA.kkaforma.checkBox36.Text = KKA.kalb[93];
		if(KKA.pos.Status(53) == "1") {
			KKA.kkaforma.checkBox36.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox36.Checked = false;
		}
		KKA.kkaforma.checkBox37.Text = KKA.kalb[94];
		if(KKA.pos.Status(54) == "1") {
			KKA.kkaforma.checkBox37.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox37.Checked = false;
		}
		KKA.kkaforma.checkBox38.Text = KKA.kalb[95];
		if(KKA.pos.Status(55) == "1") {
			KKA.kkaforma.checkBox38.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox38.Checked = false;
		}
		KKA.kkaforma.checkBox39.Text = KKA.kalb[96];
		if(KKA.pos.Status(56) == "1") {
			KKA.kkaforma.checkBox39.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox39.Checked = false;
		}
		KKA.kkaforma.checkBox40.Text = KKA.kalb[97];
		if(KKA.pos.Status(57) == "1") {
			KKA.kkaforma.checkBox40.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox40.Checked = false;
		}
		KKA.kkaforma.checkBox41.Text = KKA.kalb[98];
		if(KKA.pos.Status(60) == "1") {
			KKA.kkaforma.checkBox41.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox41.Checked = false;
		}
		KKA.kkaforma.checkBox42.Text = KKA.kalb[99];
		if(KKA.pos.Status(61) == "1") {
			KKA.kkaforma.checkBox42.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox42.Checked = false;
		}
		KKA.kkaforma.checkBox43.Text = KKA.kalb[100];
		if(KKA.pos.Status(62) == "1") {
			KKA.kkaforma.checkBox43.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox43.Checked = false;
		}
		KKA.kkaforma.checkBox44.Text = KKA.kalb[101];
		if(KKA.pos.Status(63) == "1") {
			KKA.kkaforma.checkBox44.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox44.Checked = false;
		}
		KKA.kkaforma.checkBox45.Text = KKA.kalb[102];
		if(KKA.pos.Status(64) == "1") {
			KKA.kkaforma.checkBox45.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox45.Checked = false;
		}
		KKA.kkaforma.checkBox46.Text = KKA.kalb[103];
		if(KKA.pos.Status(65) == "1") {
			KKA.kkaforma.checkBox46.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox46.Checked = false;
		}
		KKA.kkaforma.checkBox47.Text = KKA.kalb[104];
		if(KKA.pos.Status(66) == "1") {
			KKA.kkaforma.checkBox47.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox47.Checked = false;
		}
		KKA.kkaforma.checkBox48.Text = KKA.kalb[105];
		if(KKA.pos.Status(67) == "1") {
			KKA.kkaforma.checkBox48.Checked = true;
		}
		else {
			KKA.kkaforma.checkBox48.Checked = false;
		}
	}

	/// <summary>
	/// Return drives a two-state entry. In state "0" the KODAS text is taken as a command number.
	/// In state "1" it is taken as that command's data, sent to the device, and the state goes back
	/// to "0". Every step appends a line to LOG.
	/// </summary>
	public static bool ENTER() {
		string atsakymas;
		if (KKA.LastKey == "Return") {
			switch (KKA.STATUS_CMD){
				case "0" :
					// When Func.isDigit returns 0 for the trimmed input, the text is logged under
					// kalb[107] and cleared. STATUS_CMD stays "0", so the next Return still
					// expects a command number.
					if(Func.isDigit(KKA.kkaforma.KODAS.Text.Trim()) == 0) {
						KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[107] + " • " + KKA.kkaforma.KODAS.Text.Trim() + "\r\n";
						KKA.kkaforma.KODAS.Text = "";
					// This break leaves the whole switch, so the number is never stored.
					break;
					}
					else {
						KKA.kkaforma.CMDinfo.Text = KKA.kalb[109];
						// Lets the form repaint the new CMDinfo text before the log update.
						Application.DoEvents();
						KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[57] + " • " +
							KKA.kkaforma.KODAS.Text.Trim() + "\r\n";
						// The number is kept as text until the data step. Setting STATUS_CMD to
						// "1" routes the next Return to the send branch.
						KKA.STATUS_CMD_Nr = KKA.kkaforma.KODAS.Text.Trim();
						KKA.kkaforma.KODAS.Text = "";
						KKA.STATUS_CMD = "1";
					}
				break;
				case "1" :
					// The raw text is logged before the replacements below, so the log shows the
					// markers and commas as typed.
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[109] + " • " +
						KKA.kkaforma.KODAS.Text.Trim() + "\r\n";
					
					// replace special symbols with tab and LF
					
					KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace(",", ".");
					KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace("□", '\t'.ToString());
					KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace("◌", '\n'.ToString());

					// The stored number goes through Func.Val and is truncated to int; for
					// example, "12" sends command 12. The edited KODAS text is passed as its data.
					atsakymas = KKA.pos.Cmdline((int)Func.Val(KKA.STATUS_CMD_Nr), KKA.kkaforma.KODAS.Text);
					// Only the first two characters of the reply are logged, so the reply must be
					// at least two characters long for Substring to succeed.
					KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[108] + " • " +  atsakymas.Substring(0,2) + "\r\n";
					// Restores the CMDinfo prompt to the text shown while waiting for a command
					// number.
					KKA.kkaforma.CMDinfo.Text = KKA.kalb[57];

					// Returns to the command-number state and clears the saved number and the
					// input, ready for the next command.
					KKA.STATUS_CMD = "0";
					KKA.STATUS_CMD_Nr = "";
					KKA.kkaforma.KODAS.Text = "";
					break;
			}
			// Return counts as handled even when STATUS_CMD is neither "0" nor "1"; in that case
			// the switch does nothing.
			return true;
		}
		else return false;
	}

	/// <summary>
	/// Page Up appends the □ marker, which ENTER later turns into a tab. Commas are also turned
	/// into periods here. The caret is moved to the end and KODAS gets focus, so typing continues
	/// after the marker.
	/// </summary>
	public static bool PgUp_9() {
		if (KKA.LastKey == "PageUp") {
			KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text + '□';
			KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace(",", ".");
			KKA.kkaforma.KODAS.SelectionStart = KKA.kkaforma.KODAS.Text.Length;
			KKA.kkaforma.KODAS.Focus();
			return true;
		}
		else return false;
	}

	/// <summary>
	/// "Next" is the Windows Forms key name for Page Down. It appends the ◌ marker, which ENTER
	/// later turns into a newline, and then places the caret the same way as Page Up.
	/// </summary>
	public static bool PgDown_10() {
		if (KKA.LastKey == "Next") {
			KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text + '◌';
			KKA.kkaforma.KODAS.Text = KKA.kkaforma.KODAS.Text.Replace(",", ".");
			KKA.kkaforma.KODAS.SelectionStart = KKA.kkaforma.KODAS.Text.Length;
			KKA.kkaforma.KODAS.Focus();
			return true;
		}
		else return false;
	}

} // class
} // namespace

/*
 * On F12, shows the saved sale receipt in the receipt box, locked and in a fixed-width font, then
 * opens the REPORTS screen; other keys return false.
 */
using System.Windows.Forms;
using System.Drawing;

namespace KKA
{
	public class EKJ
	{
// ------------------------------------------------------------

	public static bool F12() {

			if (KKA.LastKey != "F12") return false;
                KKA.kkaforma.Kvitas.ScrollBars = System.Windows.Forms.ScrollBars.None;
                KKA.kkaforma.Kvitas.Text = KKA.JustSALE_Kvite;
                KKA.kkaforma.Kvitas.Enabled = false;
                KKA.kkaforma.Kvitas.Font = new System.Drawing.Font("Courier New", 11);
                // Processes pending window messages so the box repaints before the screen change.
                Application.DoEvents();
                RunALL0.ShowKey("REPORTS");  
                return true;
			}

// ------------------------------------------------------------

	} // CLASS

} //NAMESPACE

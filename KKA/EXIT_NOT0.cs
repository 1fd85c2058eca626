/*
 * Key handlers for an exit prompt: Escape quits the application, F12 goes back to the PREKYBA
 * screen, and any other key returns false.
 */
using System.Windows.Forms;

namespace KKA
{
	public class EXIT_NOT0
	{
	public	static bool exit_yes() {
			if (KKA.LastKey != "Escape") return false;
                Application.Exit();
                return true;
		}
	public	static bool exit_no() {
			if (KKA.LastKey != "F12") return false;
                RunALL0.ShowKey("PREKYBA");  // GRIZTA ATGAL
                return true;
		}

	} // CLASS

} //NAMESPACE

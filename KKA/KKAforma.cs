/*
 * Main window that turns each key press or on-screen button click into a key name and passes it to
 * RunALL0. Paspausta first stores the name in KKA.LastKey. If RunALL0.KeyPress() returns true, it
 * turns keys off and calls RunALL0.Do(). Closing the window closes the printer link held in
 * KKA.pos.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace KKA
{
    public partial class KKAforma : Form
    {
        public KKAforma()
        {
            InitializeComponent();
        }

        public void Paspausta(string raktas)
        {
            KKA.LastKey = raktas;
            if (RunALL0.KeyPress())
            {
                RunALL0.KeyEnabled(false);
                RunALL0.Do();
            }
        }

        public void KKAforma_KeyDown(object sender, KeyEventArgs e)
        {
            string raktas = e.KeyCode.ToString();
            // Return shares its value with Enter, as PageUp does with Prior and PageDown with
            // Next, so the enum's ToString may give either name; these lines pin the names the
            // rest of the program compares against.
            if (e.KeyCode == Keys.Return) raktas = "Return";
            if (e.KeyCode == Keys.PageUp) raktas = "PageUp";
            if (e.KeyCode == Keys.PageDown) raktas = "Next";
            // && binds tighter than ||, so this covers F1–F12 or any listed name. Handling and
            // suppressing these stops the focused control from acting on them as well, for example
            // typing a space.
            if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12 || "Return Escape Space PageUp Next Up".Split(' ').Contains(raktas))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            Paspausta(raktas);
        }

        private void Mygtukas_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds a key name, so a click follows the same path as a key press.
            Paspausta(((Button)sender).Tag.ToString());
        }

        private void KKAforma_FormClosing(object sender, FormClosingEventArgs e)
        {
            KKA.pos.Close();
        }
    }
}

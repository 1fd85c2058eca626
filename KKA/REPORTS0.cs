/*
 * Handles the keys of the reports menu: each static method checks whether KKA.LastKey holds its
 * key, does its work and returns true, or otherwise returns false. The print handlers put a status
 * text in CMDinfo and call Application.DoEvents so it is painted before the blocking
 * KKA.pos.Cmdline call. They then append a label and the first two characters of the reply to LOG
 * and restore the kalb[19] prompt. F3 and F4 only set the shared FA_Type and FA_Range fields and
 * switch the key layout to FA. F7 copies the device's line-by-line replies into Kvitas and saves
 * them to ekj.txt.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace KKA
{
    public class REPORTS0
    {
        public static Boolean F12()
        {
            if (KKA.LastKey== "F12")
            {
                RunALL0.ShowKey("PREKYBA");
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Sets LastKey to "0" so the same press is not handled again; the other handlers leave
        /// LastKey unchanged. Command 69 with argument "2" is logged under the kalb[20] label.
        /// reply.Substring(0, 2) needs a reply of at least two characters, or it throws.
        /// </summary>
        public static Boolean F1_X()
        {
            if (KKA.LastKey == "F1")
            {
                KKA.LastKey = "0";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[27];
                Application.DoEvents();
                String reply = KKA.pos.Cmdline(69, "2");
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[20] + " • "+reply.Substring(0,2)+"\r\n";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return true;
            }
            else
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return false;
            }
        }
        /// <summary>
        /// Follows the same flow as F1_X but with argument "0", logged under kalb[21]; LastKey is
        /// not reset here.
        /// </summary>
        public static Boolean F2_Z()
        {
            if (KKA.LastKey == "F2")
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[22];
                Application.DoEvents();
                String reply = KKA.pos.Cmdline(69, "0");
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[21] + " • " + reply.Substring(0, 2) + "\r\n";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return true;
            }
            else
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return false;
            }
        }
        public static Boolean F5_Testas()
        {
            if (KKA.LastKey == "F5")
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[23];
                Application.DoEvents();
                String reply = KKA.pos.Cmdline(71, "");
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[24] + " • " + reply.Substring(0, 2) + "\r\n";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return true;
            }
            else
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return false;
            }
        }
        /// <summary>
        /// FA_Range "FROM" marks that the first bound is expected next, and the kalb[28] prompt
        /// asks for it in NNNN or DDMMYY form. F4_IFA differs only in the FA_Type value.
        /// </summary>
        public static Boolean F3_SFA()
        {
            if (KKA.LastKey == "F3")
            {
                KKA.FA_Type = "SUMINE";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[28];
                Application.DoEvents();
                KKA.FA_Range = "FROM";
                RunALL0.ShowKey("FA");
                return true;
            }
            else
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return false;
            }
        }
        public static Boolean F4_IFA()
        {
            if (KKA.LastKey == "F4")
            {
                KKA.FA_Type = "ISSAMI";
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[28];
                Application.DoEvents();
                KKA.FA_Range = "FROM";
                RunALL0.ShowKey("FA");
                return true;
            }
            else
            {
                KKA.kkaforma.CMDinfo.Text = KKA.kalb[19];
                return false;
            }
        }
        /// <summary>
        /// STATUS_CMD and STATUS_CMD_Nr are reset before panel5 is shown and refreshed, so the
        /// status screen starts from these values rather than those left from a previous visit.
        /// </summary>
        public static Boolean F6_Statusas()
        {
            if (KKA.LastKey == "F6")
            {
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[106]+"\r\n";
                KKA.STATUS_CMD = "0";
                KKA.STATUS_CMD_Nr = "";
                KKA.kkaforma.panel5.Visible = true;
                KKA.kkaforma.panel5.BringToFront();
                Statusas.StatusRefresh();
                Application.DoEvents();
                RunALL0.ShowKey("STATUSAS");
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Saves the current receipt text in JustSALE_Kvite before Kvitas is cleared for the
        /// listing. The first request uses argument "F" and later ones use "N". Reading continues
        /// while each reply starts with "OK,P" or "ER,P", and the first five characters are cut
        /// from each kept line.
        /// </summary>
        public static Boolean F7_EKJ()
        {
            if (KKA.LastKey == "F7")
            {
                KKA.JustSALE_Kvite = KKA.kkaforma.Kvitas.Text;
                KKA.kkaforma.Kvitas.Text = "";
                KKA.kkaforma.Kvitas.ScrollBars = ScrollBars.Vertical;
                KKA.kkaforma.Kvitas.Enabled = true;
                KKA.kkaforma.Kvitas.Font = new Font("Courier New", 8);
                RunALL0.ShowKey("EKJ");
                int i = 0;
                // FP-2000 and PS-3100 use command 120 for this read; every other postype uses 118.
                int reqnr = 118;
                if (KKA.postype == "FP-2000" || KKA.postype == "PS-3100")
                {
                    reqnr = 120;
                }

                String reply = KKA.pos.Cmdline(reqnr, "F");

                if (reply.StartsWith("OK,P") || reply.StartsWith("ER,P"))
                {

                    KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + reply.Substring(5, reply.Length-5) +"\r\n";
                    i++;
                    Application.DoEvents();

                }
                while (reply.StartsWith("OK,P") || reply.StartsWith("ER,P"))
                {

                    reply = KKA.pos.Cmdline(reqnr, "N");
 
                    if (reply.StartsWith("OK,P") || reply.StartsWith("ER,P"))
                    {
                        KKA.kkaforma.Kvitas.Text = KKA.kkaforma.Kvitas.Text + reply.Substring(5, reply.Length - 5) + "\r\n";

                        // KODAS shows i before it is incremented: with three kept lines it shows 1
                        // then 2, and the log reports 3. If the first reply does not match,
                        // nothing is kept and 0 is logged.
                        KKA.kkaforma.KODAS.Text = i.ToString();
                        i++;
                        Application.DoEvents();
                    }
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[114]  + " • " + i.ToString() + "\r\n";
                // The old file is deleted because the writer appends. The CRC32 logged afterwards
                // is read from the saved file, so it covers exactly the text in Kvitas.
                if (System.IO.File.Exists(Application.StartupPath + "\\ekj.txt"))
                {
                    File.Delete(Application.StartupPath + "\\ekj.txt");
                }
                using (StreamWriter outputFile = new StreamWriter(Application.StartupPath + "\\ekj.txt", true, Encoding.GetEncoding(1257)))
                {
                    outputFile.Write(KKA.kkaforma.Kvitas.Text);
                }
                KKA.kkaforma.LOG.Text = KKA.kkaforma.LOG.Text + KKA.kalb[115] + " • " + FileFunc.GetCrc32(Application.StartupPath + "\\ekj.txt") + "\r\n";

                KKA.kkaforma.KODAS.Text = "";
                return true;
            }
            else
            {
                // Any other key clears the progress count in KODAS.
                KKA.kkaforma.KODAS.Text = "";
                return false;
            }
        }

       
    }
}

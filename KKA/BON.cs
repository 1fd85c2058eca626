/*
 * Keeps a number string and a bindable list of SalePlu items and stores them as XML in buffer.txt
 * under the application's startup folder. Save serializes the whole object with XmlSerializer, and
 * Load deserializes into a separate instance and then copies its values into this one. Both
 * methods show any exception's message in a message box and return false instead of throwing.
 */
using System;

namespace KKA
{
    [Serializable]
    public class BON
    {
        private string nr;
        public string Nr
        {
            get { return nr; }
            set
            {
                nr = value;
                // Setting Nr starts a new empty list, so Nr must be set before items are added.
                // Any items already present are dropped, and a previously fetched Prekes reference
                // no longer points at this object's list.
                prekes = new System.ComponentModel.BindingList<SalePlu>();
            }
        }

        private System.ComponentModel.BindingList<SalePlu> prekes = new System.ComponentModel.BindingList<SalePlu>();
        public System.ComponentModel.BindingList<SalePlu> Prekes
        {
            get { return prekes; }
            set { prekes = value; }
        }

        public bool Load()
        {
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + "\\buffer.txt", System.IO.FileMode.OpenOrCreate))
                {
                    // OpenOrCreate makes an empty file when none exists. An empty file counts as
                    // success and leaves Nr and Prekes as they were.
                    if (stream.Length == 0)
                        return true;
                    System.Xml.Serialization.XmlSerializer formatter_in = new System.Xml.Serialization.XmlSerializer(typeof(BON));
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    // With DTDs prohibited the reader throws on any DTD, and a null resolver means
                    // no external resources are fetched while reading.
                    settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream, settings))
                    {
                        BON bon = (BON)formatter_in.Deserialize(reader);
                        // Writes the field rather than Nr, because the setter would swap in a new
                        // list. Clearing and refilling keeps the same BindingList instance, so
                        // existing references to Prekes see the loaded items.
                        nr = bon.Nr;
                        prekes.Clear();
                        foreach (SalePlu salePlu in bon.prekes)
                        {
                            prekes.Add(salePlu);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        public bool Save()
        {
            try
            {
                // FileMode.Create empties any existing buffer.txt before the new XML is written.
                using (System.IO.FileStream stream = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + "\\buffer.txt", System.IO.FileMode.Create))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(BON));
                    serializer.Serialize(stream, this);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
    }
}

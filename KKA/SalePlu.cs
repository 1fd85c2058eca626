/*
 * Holds one sold item as five strings (Kodas, Pavadinimas, Vat, SaleSum, Saleqty). It is the
 * element type of the list that BON writes to and reads from buffer.txt.
 */
using System;

namespace KKA
{
    [Serializable]
    public class SalePlu
    {
        private string kodas;
        private string pavadinimas;
        private string vat;
        private string saleSum;

        public string Pavadinimas
        {
            get { return pavadinimas; }
            set { pavadinimas = value; }
        }

        public string Vat
        {
            get { return vat; }
            set { vat = value; }
        }

        public string Kodas
        {
            get { return kodas; }
            set { kodas = value; }
        }

        public string SaleSum
        {
            get { return saleSum; }
            set { saleSum = value; }
        }

        public string Saleqty
        {
            get { return saleqty; }
            set { saleqty = value; }
        }

        private string saleqty = "1";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild items when BON.Load
        /// deserializes the list.
        /// </summary>
        public SalePlu()
        {
        }

        /// <summary>
        /// The parameter order differs from the field order, with saleSum and saleqty coming before
        /// vat and pavadinimas, so positional calls must follow this signature.
        /// </summary>
        public SalePlu(string kodas, string saleSum, string saleqty, string vat, string pavadinimas)
        {
            this.kodas = kodas;
            this.pavadinimas = pavadinimas;
            this.vat = vat;
            // With a null or empty saleqty, the field keeps its default "1".
            if (!string.IsNullOrEmpty(saleqty))
            {
                // Every "*" is removed: "3*" becomes "3", and a lone "*" becomes an empty string,
                // not "1".
                this.saleqty = saleqty.Replace("*", "");
            }
            this.saleSum = saleSum;
        }
    }
}

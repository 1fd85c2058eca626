/*
 * Plain holder for one "PLU=" entry read by PLUS.load: four strings, Kodas, Pavadinimas, Suma and
 * Mokestis, each kept as unparsed text.
 */
namespace KKA
{
    public class PLU
    {
        private string kodas;
        private string pavadinimas;
        private string suma;
        private string mokestis;

        public string Mokestis
        {
            get { return mokestis; }
            set { mokestis = value; }
        }

        public string Suma
        {
            get { return suma; }
            set { suma = value; }
        }

        public string Pavadinimas
        {
            get { return pavadinimas; }
            set { pavadinimas = value; }
        }

        public string Kodas
        {
            get { return kodas; }
            set { kodas = value; }
        }
    }
}

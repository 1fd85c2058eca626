// Stand-in for the Datecs FP-550 fiscal printer and its driver fp550.dll (COM ProgID "fp550.dll"),
// neither of which can be had here. KKA reaches it through kka.ini's FP550= setting (see Fp550Wrapper).
// It keeps the printer's state in memory and answers each command from what it was sent:
// no serial port, no paper, and all its state is lost when the program ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace fp550
{
    public class Fp550
    {
        // payment kinds: cash, credit, card, cheques, payments 1-4, currency
        const string Mokejimai = "PNCDIJKLE";
        static readonly string[] Pavadinimai = { "GRYNAIS", "KREDITAS", "KORTELE", "CEKIAIS", "MOKEJIMAS 1", "MOKEJIMAS 2", "MOKEJIMAS 3", "MOKEJIMAS 4", "VALIUTA" };
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        class Z
        {
            public int Nr;
            public DateTime Data;
            public decimal Apyvarta;
        }

        bool atviras;
        bool kvitasAtidarytas;
        decimal[] grupes = new decimal[6];      // open receipt by VAT group A-F
        int eiluciu;                            // sale lines on the open receipt
        decimal[] sumoketa = new decimal[9];    // open receipt payments by kind, in local money
        decimal valiutaGauta;                   // currency paid on the open receipt, in the currency
        int kvitoNr;
        int kvituSiandien;
        decimal[] dienos = new decimal[9];      // day totals by payment kind
        decimal apyvarta;                       // day's sales
        Dictionary<string, decimal> stalcius = new Dictionary<string, decimal>();   // "" cash, E, A, G, C
        decimal ideta;
        decimal isimta;
        List<Z> fiskaline = new List<Z>();
        List<string> zurnalas = new List<string>();
        int skaitoma;
        decimal kursas = 1;

        public Fp550()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kka.ini");
            string eilute = File.Exists(ini) ? File.ReadAllLines(ini).FirstOrDefault(x => x.StartsWith("KURSAS=")) : null;
            if (eilute != null)
            {
                kursas = Sk(eilute.Substring(7));
            }
        }

        public string Open(object port, string parameters)
        {
            atviras = true;
            return "OK";
        }

        public bool Init()
        {
            return true;
        }

        public string Close()
        {
            atviras = false;
            return "OK";
        }

        public string Status(int bit)
        {
            return bit == 33 && kvitasAtidarytas ? "1" : "0";
        }

        public string Cmdline(int command, string parameters)
        {
            if (!atviras)
            {
                return "ER";
            }
            try
            {
                return Komanda(command, parameters ?? "");
            }
            catch (Exception)
            {
                return "ER";
            }
        }

        string Komanda(int k, string p)
        {
            switch (k)
            {
                case 35:
                case 47:
                case 71:
                    return "OK";
                case 44:
                    Spausdinti("");
                    return "OK";
                case 54:
                    Spausdinti(p);
                    return "OK";
                case 48:
                    if (kvitasAtidarytas) return "ER";
                    kvitasAtidarytas = true;
                    grupes = new decimal[6];
                    sumoketa = new decimal[9];
                    valiutaGauta = 0;
                    eiluciu = 0;
                    Spausdinti("KVITAS " + (kvitoNr + 1));
                    return "OK";
                case 52:
                    return Pardavimas(p);
                case 51:
                    if (!kvitasAtidarytas) return "ER";
                    if (p.Contains(","))
                    {
                        decimal proc = Sk(p.Substring(p.IndexOf(',') + 1));
                        decimal pries = grupes.Sum();
                        for (int g = 0; g < 6; g++) grupes[g] += Apvalinti(grupes[g] * proc / 100);
                        Spausdinti((proc < 0 ? "NUOLAIDA " : "ANTKAINIS ") + Sk2(proc) + "% " + Sk2(grupes.Sum() - pries));
                    }
                    return "OK," + Centai(grupes.Sum()) + "," + Centai(grupes[0]) + "," + Centai(grupes.Sum() - grupes[0]);
                case 76:
                    return "OK," + (kvitasAtidarytas ? "1" : "0") + "," + eiluciu.ToString("D4") + "," + Centai(grupes.Sum()) + "," + Centai(sumoketa.Sum());
                case 53:
                    return Mokejimas(p);
                case 56:
                    return Uzdaryti();
                case 57:
                    if (!kvitasAtidarytas) return "ER";
                    kvitasAtidarytas = false;
                    kvitoNr++;
                    Spausdinti("KVITAS ANULIUOTAS");
                    return "OK";
                case 113:
                    return "OK," + kvitoNr;
                case 110:
                    return "OK," + string.Join(",", dienos.Select(Centai)) + "," + fiskaline.Count;
                case 69:
                    return Ataskaita(p == "0");
                case 73:
                case 95:
                case 94:
                case 79:
                    return FiskalineAtaskaita(k, p.Split(','));
                case 70:
                    return Stalcius(p);
                case 118:
                case 120:
                    if (p == "F") skaitoma = 0;
                    return skaitoma < zurnalas.Count ? "OK,P," + zurnalas[skaitoma++] : "OK,E";
            }
            return "ER";
        }

        string Pardavimas(string p)
        {
            int tab = p.IndexOf('\t');
            if (!kvitasAtidarytas || tab < 0) return "ER";
            string r = p.Substring(tab + 1);
            int g = "ABCDEF".IndexOf(r[0]);
            if (g < 0) return "ER";
            bool minus = r[1] == '-';
            string[] dalys = r.Substring(minus ? 2 : 1).Split(',');
            string[] kainaKiekis = dalys[0].Split('*');
            decimal suma = Apvalinti(Sk(kainaKiekis[0]) * (kainaKiekis.Length > 1 ? Sk(kainaKiekis[1]) : 1));
            if (minus) suma = -suma;
            decimal proc = dalys.Length > 1 ? Sk(dalys[1]) : 0;
            decimal priedas = Apvalinti(suma * proc / 100);
            Spausdinti(p.Substring(0, tab) + " " + Sk2(suma) + " " + r[0]);
            if (proc != 0)
            {
                Spausdinti((proc < 0 ? "NUOLAIDA " : "ANTKAINIS ") + Sk2(proc) + "% " + Sk2(priedas));
            }
            grupes[g] += suma + priedas;
            eiluciu++;
            return "OK";
        }

        string Mokejimas(string p)
        {
            p = p.TrimStart('\t');
            int i = Mokejimai.IndexOf(char.ToUpper(p[0]));
            if (!kvitasAtidarytas || i < 0) return "ER";
            decimal suma = Sk(p.Substring(1));
            Spausdinti(Pavadinimai[i] + " " + Sk2(suma));
            if (i == 8)
            {
                valiutaGauta += suma;
                suma = Apvalinti(suma * kursas);
            }
            sumoketa[i] += suma;
            decimal liko = grupes.Sum() - sumoketa.Sum();
            if (p[0] == 'e') liko = Apvalinti(liko / kursas);
            return liko > 0 ? "OK,D" + Centai(liko) : "OK,R" + Centai(-liko);
        }

        string Uzdaryti()
        {
            decimal suma = grupes.Sum();
            if (!kvitasAtidarytas || sumoketa.Sum() < suma) return "ER";
            decimal graza = sumoketa.Sum() - suma;
            for (int i = 0; i < 8; i++) dienos[i] += sumoketa[i];
            dienos[0] -= graza;
            dienos[8] += valiutaGauta;
            apyvarta += suma;
            stalcius[""] = Turima("") + sumoketa[0] - graza;
            stalcius["E"] = Turima("E") + valiutaGauta;
            Spausdinti("SUMA " + Sk2(suma));
            Spausdinti("GRAZA " + Sk2(graza));
            kvitasAtidarytas = false;
            kvitoNr++;
            kvituSiandien++;
            return "OK," + kvitoNr + "," + kvituSiandien;
        }

        string Ataskaita(bool z)
        {
            if (kvitasAtidarytas) return "ER";
            Spausdinti(z ? "Z ATASKAITA " + (fiskaline.Count + 1).ToString("D4") : "X ATASKAITA");
            for (int i = 0; i < 9; i++) Spausdinti(Pavadinimai[i] + " " + Sk2(dienos[i]));
            Spausdinti("APYVARTA " + Sk2(apyvarta));
            if (z)
            {
                fiskaline.Add(new Z { Nr = fiskaline.Count + 1, Data = DateTime.Today, Apyvarta = apyvarta });
                dienos = new decimal[9];
                apyvarta = 0;
                kvituSiandien = 0;
                zurnalas.Clear();
            }
            return "OK";
        }

        string FiskalineAtaskaita(int k, string[] r)
        {
            List<Z> dienu;
            if (k == 94 || k == 79)
            {
                DateTime nuo = DateTime.ParseExact(r[0], "ddMMyy", Inv), iki = DateTime.ParseExact(r[1], "ddMMyy", Inv);
                dienu = fiskaline.Where(z => z.Data >= nuo && z.Data <= iki).ToList();
            }
            else
            {
                int nuo = int.Parse(r[0], Inv), iki = int.Parse(r[1], Inv);
                dienu = fiskaline.Where(z => z.Nr >= nuo && z.Nr <= iki).ToList();
            }
            Spausdinti("FISKALINE ATMINTIS " + r[0] + "-" + r[1]);
            if (k == 73 || k == 94)
            {
                foreach (Z z in dienu) Spausdinti("Z " + z.Nr.ToString("D4") + " " + z.Data.ToString("dd.MM.yyyy", Inv) + " " + Sk2(z.Apyvarta));
            }
            else
            {
                Spausdinti("Z " + dienu.Count + " VISO " + Sk2(dienu.Sum(z => z.Apyvarta)));
            }
            return "OK";
        }

        string Stalcius(string p)
        {
            string rusis = p.Length > 0 && "EAGC".IndexOf(p[0]) >= 0 ? p.Substring(0, 1) : "";
            decimal suma = Sk(p.Substring(rusis.Length));
            decimal liko = Turima(rusis) + suma;
            if (suma < 0 && liko < 0 && (rusis == "" || rusis == "E")) return "ER";   // cash and currency are in the drawer; A, G, C are kept as sums
            stalcius[rusis] = liko;
            if (suma < 0) isimta -= suma; else ideta += suma;
            Spausdinti((suma < 0 ? "ISIMTA " : "IDETA ") + rusis + " " + Sk2(Math.Abs(suma)));
            return "OK,P," + (liko < 0 ? "-" : "0") + Centai(Math.Abs(liko)).PadLeft(12, '0') + "," + Centai(ideta) + "," + Centai(isimta);
        }

        decimal Turima(string rusis)
        {
            decimal s;
            return stalcius.TryGetValue(rusis, out s) ? s : 0;
        }

        void Spausdinti(string eilute)
        {
            zurnalas.Add(eilute);
        }

        static decimal Sk(string s)
        {
            return decimal.Parse(s.Trim(), NumberStyles.Number, Inv);
        }

        static string Sk2(decimal d)
        {
            return d.ToString("F2", Inv);
        }

        static decimal Apvalinti(decimal d)
        {
            return Math.Round(d, 2, MidpointRounding.AwayFromZero);
        }

        static string Centai(decimal d)
        {
            return ((long)Math.Round(d * 100)).ToString(Inv);
        }
    }
}

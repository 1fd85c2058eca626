/*
 * Loads the program's display strings from a Baltic code-page text file into the shared KKA.kalb
 * array, one line per index. Wherever the file has no line for an index, a built-in Lithuanian
 * default is used instead. allTXT does the whole job: it makes sure Kalba.TXT exists, reads it
 * into eilutes, asks CutTXT for each of the 149 entries, then writes the resulting table to
 * kalba0.txt beside the executable. CutTXT depends on eilutes having been filled by allTXT first.
 * The form itself shows nothing: the designer leaves it disabled and out of the taskbar, and its
 * Load handler is empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace KKA
{
    public partial class Kalba : Form
    {
        /// <summary>
        /// Holds the lines of Kalba.TXT from the last allTXT call and stays null until then; in
        /// that case CutTXT's catch makes every lookup return its default.
        /// </summary>
        private string[] eilutes;
        public Kalba()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns an empty string on both success and failure, so the outcome can only be seen
        /// through KKA.kalb and kalba0.txt. If anything throws partway, entries already assigned
        /// keep their new values and the rest keep whatever they held before.
        /// </summary>
        public string allTXT()
        {
            try
            {
                // Opening with OpenOrCreate and closing at once creates an empty Kalba.TXT when
                // none exists, so ReadAllLines below does not throw and every entry takes its
                // default. The name is resolved against the working directory, not
                // Application.StartupPath as used for kalba0.txt, so the two files sit together
                // only when the process starts in its own folder.
                using (FileStream f = new FileStream("Kalba.TXT",FileMode.OpenOrCreate))
                {
                }

                // Code page 1257 is the Windows Baltic encoding; a file saved in another encoding
                // gives wrong letters rather than an error. Line numbers map straight to indices:
                // a three-line file supplies entries 0 to 2, and entries 3 to 148 fall back to
                // their defaults.
                eilutes = File.ReadAllLines("Kalba.TXT", Encoding.GetEncoding(1257));
                // The second argument is the text used when the file has no line for this index.
                // KKA.kalb must hold at least 149 slots; otherwise an assignment throws, the catch
                // returns, and kalba0.txt is not rewritten.
                KKA.kalb[0] = CutTXT(0,"KIEKIS*KODAS");
                KKA.kalb[1] = CutTXT(1,"IŠĖJIMAS");
                KKA.kalb[2] = CutTXT(2,"TAIP");
                KKA.kalb[3] = CutTXT(3,"NE");
                KKA.kalb[4] = CutTXT(4,"Baigti darbą ?");
                KKA.kalb[5] = CutTXT(5,"STATUSAS");
                KKA.kalb[6] = CutTXT(6,"Programa įjungta");
                KKA.kalb[7] = CutTXT(7,"POS");
                KKA.kalb[8] = CutTXT(8,"Tipas");
                KKA.kalb[9] = CutTXT(9,"SKYRIUS 1");
                KKA.kalb[10] = CutTXT(10,"SKYRIUS 2");
                KKA.kalb[11] = CutTXT(11,"SKYRIUS 3");
                KKA.kalb[12] = CutTXT(12,"SKYRIUS 4");
                KKA.kalb[13] = CutTXT(13,"SKYRIUS 5");
                KKA.kalb[14] = CutTXT(14,"SKYRIUS 6");
                KKA.kalb[15] = CutTXT(15,"PANAIKINTI");
                KKA.kalb[16] = CutTXT(16,"Kodas");
                KKA.kalb[17] = CutTXT(17,"Kvitas panaikintas");
                KKA.kalb[18] = CutTXT(18,"ATASKAITOS");
                KKA.kalb[19] = CutTXT(19,"Išsirinkite ataskaitą");
                KKA.kalb[20] = CutTXT(20,"X ataskaita");
                KKA.kalb[21] = CutTXT(21,"Z ataskaita");
                KKA.kalb[22] = CutTXT(22,"Spausdinama Z ataskaita ...");
                KKA.kalb[23] = CutTXT(23,"Spausdinamas testas ...");
                KKA.kalb[24] = CutTXT(24,"Testas");
                KKA.kalb[25] = CutTXT(25,"Suminė FA0 ataskaita");
                KKA.kalb[26] = CutTXT(26,"Išsami FA0 ataskaita");
                KKA.kalb[27] = CutTXT(27,"Spausdinimas ...");
                KKA.kalb[28] = CutTXT(28,"Nuo ataskaitos NNNN/DDMMYY");
                KKA.kalb[29] = CutTXT(29,"Iki ataskaitos NNNN/DDMMYY");
                KKA.kalb[30] = CutTXT(30,"Blogas formatas! Galimi formatai NNNN arba DDMMYY");
                KKA.kalb[31] = CutTXT(31,"Blogas formatas! Galimas formatas NNNN");
                KKA.kalb[32] = CutTXT(32,"Blogas formatas! Galimi tik skaičiai");
                KKA.kalb[33] = CutTXT(33,"Blogas formatas! Galimas formatas DDMMYY");
                KKA.kalb[34] = CutTXT(34,"Pradzios intervalas didesnis!");
                KKA.kalb[35] = CutTXT(35,"Blogas datos formatas!");
                KKA.kalb[36] = CutTXT(36,"Datos pabaigos intervalas mažesnis nei pradžios!");
                KKA.kalb[37] = CutTXT(37,"Kvitas");
                KKA.kalb[38] = CutTXT(38,"TARPINĖ SUMA");
                KKA.kalb[39] = CutTXT(39,"GRYNAIS");
                KKA.kalb[40] = CutTXT(40,"KORTELE");
                KKA.kalb[41] = CutTXT(41,"KREDITAS");
                KKA.kalb[42] = CutTXT(42,"ČEKIAIS");
                KKA.kalb[43] = CutTXT(43,"KREDITAS 1");
                KKA.kalb[44] = CutTXT(44,"KREDITAS 2");
                KKA.kalb[45] = CutTXT(45,"KREDITAS 3");
                KKA.kalb[46] = CutTXT(46,"KREDITAS 4");
                KKA.kalb[47] = CutTXT(47,"Nėra ryšio su POS!");
                KKA.kalb[48] = CutTXT(48,"Suma");
                KKA.kalb[49] = CutTXT(49,"Neteisinga mokama suma!");
                KKA.kalb[50] = CutTXT(50,"GRĄŽA");
                KKA.kalb[51] = CutTXT(51,"Mokėti");
                KKA.kalb[52] = CutTXT(52,"Virsyta maksimali suma!");
                KKA.kalb[53] = CutTXT(53,"Nurodykite mokamą sumą!");
                KKA.kalb[54] = CutTXT(54,"CRC32");
                KKA.kalb[55] = CutTXT(55,"Nėra pardavimų!");
                KKA.kalb[56] = CutTXT(56,"Statusas");
                KKA.kalb[57] = CutTXT(57,"KOMANDA");
                KKA.kalb[58] = CutTXT(58,"Sintaksės klaida");
                KKA.kalb[59] = CutTXT(59,"Neteisinga komanda");
                KKA.kalb[60] = CutTXT(60,"Data,Laikas");
                KKA.kalb[61] = CutTXT(61,"Nėra displėjaus");
                KKA.kalb[62] = CutTXT(62,"Switch8");
                KKA.kalb[63] = CutTXT(63,"Bendra klaida");
                KKA.kalb[64] = CutTXT(64,"Rezervuota");
                KKA.kalb[65] = CutTXT(65,"Rezervuota");
                KKA.kalb[66] = CutTXT(66,"Perpildyta atmintis");
                KKA.kalb[67] = CutTXT(67,"Kitas režimas");
                KKA.kalb[68] = CutTXT(68,"RAM nulinimas");
                KKA.kalb[69] = CutTXT(69,"Min EKJ likutis");
                KKA.kalb[70] = CutTXT(70,"RAM klaida");
                KKA.kalb[71] = CutTXT(71,"Atidarytas printerio dangtelis");
                KKA.kalb[72] = CutTXT(72,"Rezervuota");
                KKA.kalb[73] = CutTXT(73,"Rezervuota");
                KKA.kalb[74] = CutTXT(74,"Nėra popieriaus[P]");
                KKA.kalb[75] = CutTXT(75,"Baigiasi popierius[P]");
                KKA.kalb[76] = CutTXT(76,"Nėra popieriaus[K]");
                KKA.kalb[77] = CutTXT(77,"Fiskalinis kvitas");
                KKA.kalb[78] = CutTXT(78,"Baigiasi popierius[K]");
                KKA.kalb[79] = CutTXT(79,"Nefiskalinis kvitas");
                KKA.kalb[80] = CutTXT(80,"Rezervuota");
                KKA.kalb[81] = CutTXT(81,"Rezervuota");
                KKA.kalb[82] = CutTXT(82,"Switch1");
                KKA.kalb[83] = CutTXT(83,"Switch2");
                KKA.kalb[84] = CutTXT(84,"Switch3");
                KKA.kalb[85] = CutTXT(85,"Switch4");
                KKA.kalb[86] = CutTXT(86,"Switch5");
                KKA.kalb[87] = CutTXT(87,"Switch6");
                KKA.kalb[88] = CutTXT(88,"Rezervuota");
                KKA.kalb[89] = CutTXT(89,"Rezervuota");
                KKA.kalb[90] = CutTXT(90,"Switch7");
                KKA.kalb[91] = CutTXT(91,"FA");
                KKA.kalb[92] = CutTXT(92,"Serijos Nr.");
                KKA.kalb[93] = CutTXT(93,"Liko < 50 ataskaitų");
                KKA.kalb[94] = CutTXT(94,"Užpildyta FA");
                KKA.kalb[95] = CutTXT(95,"FA klaida");
                KKA.kalb[96] = CutTXT(96,"Rezervuota");
                KKA.kalb[97] = CutTXT(97,"Rezervuota");
                KKA.kalb[98] = CutTXT(98,"Mokymo režimas");
                KKA.kalb[99] = CutTXT(99,"PVM kodas");
                KKA.kalb[100] = CutTXT(100,"FA klaida");
                KKA.kalb[101] = CutTXT(101,"Fiskalizuota");
                KKA.kalb[102] = CutTXT(102,"PVM tarifai");
                KKA.kalb[103] = CutTXT(103,"Rėmo Nr.");
                KKA.kalb[104] = CutTXT(104,"Rezervuota");
                KKA.kalb[105] = CutTXT(105,"Rezervuota");
                KKA.kalb[106] = CutTXT(106,"Statuso,komandų režimas");
                KKA.kalb[107] = CutTXT(107,"Neteisinga komanda");
                KKA.kalb[108] = CutTXT(108,"Atsakymas");
                KKA.kalb[109] = CutTXT(109,"PARAMETRAI");
                KKA.kalb[110] = CutTXT(110,"09h");
                KKA.kalb[111] = CutTXT(111,"10h");
                KKA.kalb[112] = CutTXT(112,"EKJ");
                KKA.kalb[113] = CutTXT(113,"Dienos EKJ");
                KKA.kalb[114] = CutTXT(114,"Eilučių skaičius EKJ");
                KKA.kalb[115] = CutTXT(115,"Dienos failo CRC32");
                KKA.kalb[116] = CutTXT(116,"Ryšio portas");
                KKA.kalb[117] = CutTXT(117,"(LT)");
                KKA.kalb[118] = CutTXT(118,"ANTKAINIS");
                KKA.kalb[119] = CutTXT(119,"NUOLAIDA");
                KKA.kalb[120] = CutTXT(120,"Nuolaida % prekei");
                KKA.kalb[121] = CutTXT(121,"Antkainis % prekei");
                KKA.kalb[122] = CutTXT(122,"ANTKAINIS po sumos");
                KKA.kalb[123] = CutTXT(123,"NUOLAIDA po sumos");
                KKA.kalb[124] = CutTXT(124,"TARPINĖ SUMA");
                KKA.kalb[125] = CutTXT(125,"SUMA");
                KKA.kalb[126] = CutTXT(126,"Galimi tik skaičiai!!!");
                KKA.kalb[127] = CutTXT(127,"Viršyta galima maksimali reikšmė!!!");
                KKA.kalb[128] = CutTXT(128,"Kvitas panaikintas");
                KKA.kalb[129] = CutTXT(129,"Grąža");
                KKA.kalb[130] = CutTXT(130,"Nepavyko inicijuoti FP550.DLL !!!");
                KKA.kalb[131] = CutTXT(131,"Viso");
                KKA.kalb[132] = CutTXT(132,"IŠĖMIMAS");
                KKA.kalb[133] = CutTXT(133,"ĮDĖJIMAS");
                KKA.kalb[134] = CutTXT(134,"KASA");
                KKA.kalb[135] = CutTXT(135,"Neteisinga suma !!!");
                KKA.kalb[136] = CutTXT(136,"Neigiama suma !!!");
                KKA.kalb[137] = CutTXT(137,"Suma stalčiuje");
                KKA.kalb[138] = CutTXT(138,"AVANSAS");
                KKA.kalb[139] = CutTXT(139,"AVANSO [GRĄŽINIMAS]");
                KKA.kalb[140] = CutTXT(140,"GRĄŽINIMAS[ĮDĖJIMAS]");
                KKA.kalb[141] = CutTXT(141,"GRĄŽINIMAS");
                KKA.kalb[142] = CutTXT(142,"Nerastas kodas");
                KKA.kalb[143] = CutTXT(143,"Draudžiama panaikinti!");
                KKA.kalb[144] = CutTXT(144,"Mokėta");
                KKA.kalb[145] = CutTXT(145,"Grąža");
                KKA.kalb[146] = CutTXT(146,"SKYRIUS 7");
                KKA.kalb[147] = CutTXT(147,"SKYRIUS 8");
                // Index 148 is the last entry, so a complete Kalba.TXT has 149 lines; any further
                // lines are read but ignored.
                KKA.kalb[148] = CutTXT(148, "AVANSAS[KORTELE]");

                // Joining with newlines puts entry i on line i of kalba0.txt, the same layout
                // CutTXT reads, with no newline after the last entry.
                String text = String.Join(Environment.NewLine, KKA.kalb);
                // File.Delete does nothing when the file is absent. Deleting first matters because
                // the writer below opens in append mode, which would otherwise add this table
                // after the previous one.
                System.IO.File.Delete(Application.StartupPath + "\\kalba0.txt");
                using (StreamWriter outputFile = new StreamWriter(Application.StartupPath + "\\kalba0.txt", true, Encoding.GetEncoding(1257)))
                {
                    outputFile.Write(text);
                }

                return "";
            }
            catch (Exception)
            {
                // Any failure, such as an unavailable code page or an unwritable startup folder,
                // gives the same empty result as success.
                return "";
            }
        }
        /// <summary>
        /// Returns line nr of the loaded file, or defaultTXT when that line does not exist. A line
        /// that exists but is blank returns an empty string, not the default, so clearing a line in
        /// Kalba.TXT blanks that entry.
        /// </summary>
        public string CutTXT(int nr, string defaultTXT)
        {
            try
            {
                // An index past the end throws IndexOutOfRangeException and a null eilutes throws
                // NullReferenceException; both land in the catch below.
                return eilutes[nr];
            }
            catch
            {
                return defaultTXT;
            }
        }

        /// <summary>
        /// Empty handler wired in the designer; strings are loaded only when allTXT is called.
        /// </summary>
        private void Kalba_Load(object sender, EventArgs e)
        {

        }
    }
}

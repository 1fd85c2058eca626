/*
 * Reaches a fiscal printer and bank card component only through late binding. The constructor
 * finds a COM type by ProgID, or else a .NET type named in the application's kka.ini, and creates
 * the one instance that later calls use. Each public method forwards its arguments by member name
 * with Type.InvokeMember and returns the reply as a string, or as a bool for Init. A null type
 * means no component was found, and every method then returns "NO". From BankasSale onward, except
 * BankasStan, methods also catch call failures and return "ER"; the others let exceptions reach
 * the caller.
 */
using System;
using System.Windows.Forms;

namespace KKA
{
    /// <summary>
    /// Each construction runs the lookup and creation again, so two wrappers talk to two separate
    /// component objects.
    /// </summary>
    public class Fp550Wrapper
    {
        /// <summary>
        /// Resolved component type. When it is null, every method takes its "NO" branch, so this
        /// field also serves as the availability flag.
        /// </summary>
        private Type fp550;
        /// <summary>
        /// Target object for all InvokeMember calls. It stays null when the fallback type cannot be
        /// resolved.
        /// </summary>
        private object myObjValue;

        public Fp550Wrapper()
        {
            try
            {
                // GetTypeFromProgID returns null instead of throwing when the ProgID is not
                // registered, so that case only fails on the next line.
                fp550 = Type.GetTypeFromProgID("fp550.dll");
                // CreateInstance throws on a null type or when the COM object cannot be created.
                // Either way control moves to the catch block, which replaces fp550.
                myObjValue = Activator.CreateInstance(fp550);
            }
            catch (Exception)
            {
                // Logs the missing component through the program's logger before the ini fallback
                // is tried.
                FileFunc.LOGin("", "NOT FOUND FP500.DLL");
                // The text that the ini lookup returns for the FP550= key is used as a type name.
                // Type.GetType returns null for a name it cannot resolve, which leaves the wrapper
                // in its "NO" state.
                fp550 = Type.GetType(FileFunc.Value(Application.StartupPath + "\\kka.ini", "FP550="));
                // Creates an instance only when the fallback type was found, so myObjValue is
                // never set for a null type.
                if (fp550 != null) myObjValue = Activator.CreateInstance(fp550);

            }

        }

        /// <summary>
        /// Passes the port object and parameter string to the component's Open member and returns
        /// its reply text. Exceptions from the component are not caught here.
        /// </summary>
        public string Open(object port, string parametrai)
        {
            if (fp550 == null)
            {
                return "NO";
            }

            // InvokeMember binds by name at run time, so a renamed or missing member fails when
            // this line runs, not at build time.
            return fp550.InvokeMember("Open",
            System.Reflection.BindingFlags.InvokeMethod, null,
            myObjValue, new object[] { port, parametrai }).ToString();
        }

        public bool Init()
        {
            if (fp550 == null)
            {
                return false;
            }

            // Convert.ToBoolean turns a null reply into false and parses a string such as "True",
            // but throws on a string it cannot read as a boolean.
            return Convert.ToBoolean(fp550.InvokeMember("Init",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { }));
        }

        /// <summary>
        /// Forwards a numeric command code with its parameter string and returns the reply text
        /// unchanged.
        /// </summary>
        public string Cmdline(int komanda, string parametrai)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Cmdline",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { komanda, parametrai }).ToString();
        }

        /// <summary>
        /// Both CmdPay overloads call the same Cmdpay member, one with four floats and one with
        /// four strings, so the component receives whichever types the caller chose.
        /// </summary>
        public string CmdPay(float p ,float n,float d, float c)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Cmdpay",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { p, n, d, c }).ToString();
        }

        public string CmdPay(string p, string n, string d, string c)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Cmdpay",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { p, n, d, c }).ToString();
        }

        public string CmdPVM()
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Cmdpvm",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { }).ToString();
        }

        public string Versija()
        {

            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Versija",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { }).ToString();
        }

        /// <summary>
        /// The status number is passed straight through without any range check in this method.
        /// </summary>
        public string Status(int statuso_numeris)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Status",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { statuso_numeris }).ToString();
        }

        /// <summary>
        /// Calls Close with no arguments, and exceptions from the component reach the caller.
        /// </summary>
        public string Close()
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("Close",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] {}).ToString();
        }

        /// <summary>
        /// BankasInit through BankasOpen each pass only the bank name and let component exceptions
        /// through to the caller.
        /// </summary>
        public string BankasInit(string Bankas)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasInit",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] {Bankas }).ToString();
        }

        public string BankasCardRead(string Bankas)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasCardRead",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { Bankas }).ToString();
        }

        public string BankasLastCard(string Bankas)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasLastCard",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { Bankas }).ToString();
        }

        public string BankasClose(string Bankas)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasClose", System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { Bankas }).ToString();
        }

        public string BankasOpen(string Bankas)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasOpen",
                System.Reflection.BindingFlags.InvokeMethod, null,
                    myObjValue, new object[] { Bankas }).ToString();
        }

        /// <summary>
        /// Unlike the methods above, a failing call here yields "ER" instead of an exception.
        /// Callers must therefore check for both "NO" (no component) and "ER" (call failed) before
        /// treating the text as a reply.
        /// </summary>
        public string BankasSale(long TranzakcijosID, string korteles_takelis, decimal mokama_suma, decimal pinigu_isemimo_suma, string cTipas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasSale",
                System.Reflection.BindingFlags.InvokeMethod, null,
                myObjValue, new object[] { TranzakcijosID, korteles_takelis, mokama_suma, pinigu_isemimo_suma, cTipas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }

            // ToString runs outside the try block, on either the component's reply or the "ER"
            // string.
            return atsakymas.ToString();
        }

        /// <summary>
        /// Calls BankasStan with no arguments and lets its exceptions propagate, unlike the
        /// neighbouring methods that return "ER".
        /// </summary>
        public string BankasStan(string TranzID)
        {
            if (fp550 == null)
            {
                return "NO";
            }
            return fp550.InvokeMember("BankasStan",
                 System.Reflection.BindingFlags.InvokeMethod, null,
                 myObjValue, new object[] {}).ToString();
        }

        /// <summary>
        /// Sends the transaction id with the bank name. Returns the reply text, "ER" when the call
        /// throws, or "NO" when there is no component.
        /// </summary>
        public string BankasReceipt(long TranzID, string Bankas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasReceipt",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                            myObjValue, new object[] { TranzID, Bankas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// The amount is passed as a decimal, with no conversion to float or string in between.
        /// </summary>
        public string BankasReversal( long TranzID,string bankas,decimal suma)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasReversal",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                            myObjValue, new object[] { TranzID, bankas, suma});
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// BankasReceiptInfo and BankasReceiptInfoPrint take identical arguments and differ only in
        /// the member name they invoke.
        /// </summary>
        public string BankasReceiptInfo(long TranzID, int param, string Bankas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasReceiptInfo",
                            System.Reflection.BindingFlags.InvokeMethod, null,
                            myObjValue, new object[] { TranzID, param, Bankas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }

            return atsakymas.ToString();
        }

        public string BankasReceiptInfoPrint(long TranzID, int param, string Bankas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasReceiptInfoPrint",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                           myObjValue, new object[] { TranzID, param, Bankas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// Both amounts are passed as strings, so any number formatting is left to the caller.
        /// </summary>
        public string BankasReconcilation(string dienos_suma, string void_suma, string bankas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasReconcilation",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                           myObjValue, new object[] { dienos_suma, void_suma, bankas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// Same pattern as BankasReceipt: transaction id and bank name in, reply text or "ER" out.
        /// </summary>
        public string BankasSum(long TranzID, string Bank)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("BankasSum",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                           myObjValue, new object[] { TranzID ,Bank});
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// Forwards the display text and a decimal time value to AutoDisplay. A failed call returns
        /// "ER".
        /// </summary>
        public string AutoDisplay(string cTekstas, decimal nLaikas)
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("AutoDisplay",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                           myObjValue, new object[] { cTekstas, nLaikas });
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }

        /// <summary>
        /// Calls AutoDisplayExit with no arguments, with the same "NO" and "ER" handling as
        /// AutoDisplay.
        /// </summary>
        public string AutoDisplayExit()
        {
            object atsakymas;
            if (fp550 == null)
            {
                return "NO";
            }
            try
            {
                atsakymas = fp550.InvokeMember("AutoDisplayExit",
                           System.Reflection.BindingFlags.InvokeMethod, null,
                           myObjValue, new object[] {});
            }
            catch (Exception)
            {
                atsakymas = "ER";
            }
            return atsakymas.ToString();
        }
    }
}

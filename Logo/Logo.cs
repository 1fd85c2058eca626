/*
 * Helpers for a desktop program: file-based settings and logging, file checksums, a file picker,
 * loose decimal parsing, and a late-bound wrapper around a COM object. Settings are read and
 * written as "PLACE+value" lines ending in '\r'. Log and write helpers append to a caller-given
 * file, or to analise.txt beside the running assembly when the path is empty. Fp550Wrapper creates
 * its COM object once in its constructor, then forwards each method call by name through
 * InvokeMember; it returns "NO" when the object could not be created. Most helpers turn exceptions
 * into a sentinel return value (-1, "", 0) instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace Logo
{
    /// <summary>
    /// Static file utilities; the instance constructor has nothing to set up, so the class is used
    /// only through its static members.
    /// </summary>
    public class FileFunc
    {
        public FileFunc()
        {

        }

        /// <summary>
        /// Returns the raw OS handle of the opened or created file as an int, or -1 if opening
        /// throws; the caller owns that handle because nothing here closes it.
        /// </summary>
        public static int OpenFile(string failas) 
        {
            System.IntPtr handle;
            try
            {
                System.IO.FileStream source = new System.IO.FileStream(failas, System.IO.FileMode.OpenOrCreate);
                // The handle is read before the SafeFileHandle is marked invalid, so the value
                // stays usable after the wrapper is closed.
                handle = source.SafeFileHandle.DangerousGetHandle();
                // Marking the SafeFileHandle invalid stops the Close below from releasing the OS
                // handle; without this step the returned number would refer to a closed handle.
                source.SafeFileHandle.SetHandleAsInvalid();
                source.Close();
            }
            catch (Exception)
            {
                return -1;
            }

            return (int)handle;
        }

        /// <summary>
        /// Converts one byte value in 0..255 to a one-character string using the current culture's
        /// ANSI code page; for example, 65 gives "A" on the usual ANSI pages. Values outside that
        /// range throw instead of being truncated.
        /// </summary>
        public static string Chr(int p_intByte)
        {
            if (p_intByte < 0 || p_intByte > 255)
            {
                throw new ArgumentOutOfRangeException("p_intByte", p_intByte, "Must be between 0 and 255.");
            }

            byte[] bytData = new byte[] { (byte)p_intByte };

            return System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetString(bytData);
        }

        /// <summary>
        /// Rewrites the value after PLACE on its line, in the form PLACE + VALUE. It returns 1
        /// after writing, -1 if PLACE or a later '\r' is absent, and -1 on any exception (missing
        /// file included).
        /// </summary>
        public static int SetValue(string FAILAS,string PLACE,string VALUE)
        {
            int rt = -1;
            try 
            {
                System.IO.FileStream source = new System.IO.FileStream(FAILAS, System.IO.FileMode.Open);
                byte[] p = new byte[source.Length];
                source.Read(p, 0, (int)source.Length);

                string didelis = System.Text.Encoding.Default.GetString(p);
                // A key on the last line with no '\r' after it is treated as not found, so nothing
                // is written.
                if (didelis.IndexOf(PLACE)!=-1 && didelis.IndexOf('\r', didelis.IndexOf(PLACE))!=-1)   
                {
                    // mazas runs from the first PLACE up to, but not including, the next '\r'. For
                    // "Port=COM1\r\n" with PLACE "Port=", mazas is "Port=COM1".
                    string mazas = didelis.Substring(didelis.IndexOf(PLACE), didelis.IndexOf('\r', didelis.IndexOf(PLACE)) - didelis.IndexOf(PLACE));

                    // String.Replace changes every occurrence of mazas in the text, not just the
                    // one found above; with VALUE "COM3" the example line becomes "Port=COM3".
                    didelis = didelis.Replace(mazas, PLACE + VALUE);
                    if (source.CanWrite)
                    {
                        // Rewinding, writing the whole text and then cutting the length at the
                        // write position keeps old bytes from lingering when the new text is
                        // shorter.
                        source.Position = 0;
                        source.Write(System.Text.Encoding.Default.GetBytes(didelis), 0, System.Text.Encoding.Default.GetByteCount(didelis));
                        source.SetLength(source.Position);
                        rt = 1;
                    }
                }
                source.Close();
            }
            catch(Exception)
            {
                return -1;
            }

            return rt;
        }

        /// <summary>
        /// Reads the text between the first PLACE and the next '\r'. It returns "" when the key or
        /// the '\r' is missing or any exception occurs, so a blank value cannot be told apart from
        /// a failure.
        /// </summary>
        public static string Value(string FAILAS, string PLACE)
        {
            string rt = "";
            try
            {
                System.IO.FileStream source = new System.IO.FileStream(FAILAS, System.IO.FileMode.Open);
                byte[] p = new byte[source.Length];
                source.Read(p, 0, (int)source.Length);

                string mazas = PLACE;
                string didelis = System.Text.Encoding.Default.GetString(p);
                if (didelis.IndexOf(mazas) != -1 && didelis.IndexOf('\r', didelis.IndexOf(mazas)) != -1)
                {
                     // The start skips PLACE itself; for "Port=COM1\r\n" with PLACE "Port=" the
                     // result is "COM1".
                     rt = didelis.Substring(didelis.IndexOf(mazas) + PLACE.Length, didelis.IndexOf('\r', didelis.IndexOf(mazas)) - didelis.IndexOf(mazas) - PLACE.Length);
                   
                }
                source.Close();
            }
            catch (Exception)
            {
                return "";
            }

            return rt;
        }

        /// <summary>
        /// Appends one timestamped line to FAILAS, or to the default file when FAILAS is empty. It
        /// returns 1 unless an exception occurs, including one from a null path, in which case it
        /// returns -1.
        /// </summary>
        public static int LOGin(string FAILAS,string INFO)
        {
            try
            {
                // Each entry has the form "yyyy.MM.dd HH:mm:ss_INFO", is built from local time,
                // and is followed by the platform newline.
                INFO = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "_" + INFO + Environment.NewLine;
                
                // An empty path falls back to analise.txt in the assembly's directory, computed by
                // app_path.
                if (FAILAS.Length == 0) 
                {
                    FAILAS = app_path + "\\analise.txt";
                }

                System.IO.FileStream source = new System.IO.FileStream(FAILAS, System.IO.FileMode.OpenOrCreate);
                if (source.CanWrite)
                {
                    // Seeking to the end makes the write an append, and OpenOrCreate creates the
                    // file on first use.
                    source.Position = source.Length;
                    source.Write(System.Text.Encoding.Default.GetBytes(INFO), 0, System.Text.Encoding.Default.GetByteCount(INFO));
                }
                source.Close();
            }
            catch (Exception)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Same append and fallback path as LOGin, but with no timestamp; only a newline is added.
        /// </summary>
        public static int Write(string FAILAS, string INFO)
        {
            try
            {
                INFO =  INFO + Environment.NewLine;

                if (FAILAS.Length == 0)
                {
                    FAILAS = app_path + "\\analise.txt";
                }

                System.IO.FileStream source = new System.IO.FileStream(FAILAS, System.IO.FileMode.OpenOrCreate);
                if (source.CanWrite)
                {
                    source.Position = source.Length;
                    source.Write(System.Text.Encoding.Default.GetBytes(INFO), 0, System.Text.Encoding.Default.GetByteCount(INFO));
                }
                source.Close();
            }
            catch (Exception)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Same as Write but appends INFO exactly as given, with no newline, so several calls can
        /// build one line.
        /// </summary>
        public static int Write0(string FAILAS, string INFO)
        {
            try
            {

                if (FAILAS.Length == 0)
                {
                    FAILAS = app_path + "\\analise.txt";
                }

                System.IO.FileStream source = new System.IO.FileStream(FAILAS, System.IO.FileMode.OpenOrCreate);
                if (source.CanWrite)
                {
                    source.Position = source.Length;
                    source.Write(System.Text.Encoding.Default.GetBytes(INFO), 0, System.Text.Encoding.Default.GetByteCount(INFO));
                }
                source.Close();
            }
            catch (Exception)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Computes a table-driven reflected CRC-32 of the whole file and returns it as 8 uppercase
        /// hex digits. An empty file gives "00000000". Errors opening or reading the file are not
        /// caught here.
        /// </summary>
        public static string GetCrc32(string kelias)
        {
            /* Table of CRCs of all 8-bit messages. */
            uint[] table;

            /* The CRC polynomial. */
            uint polynomial = 0xEDB88320u;
            table = new uint[256];

            uint n = 0;
            // Builds the 256-entry lookup table again on every call by shifting each byte value
            // eight times and XOR-ing in the polynomial whenever the low bit is 1.
            while (n < 256)
            {
                uint variable = n;
                uint k = 8;
                while (k != 0)
                {
                    if ((variable & 1) == 1)
                        variable = (variable >> 1) ^ polynomial;
                    else
                        variable >>= 1;

                    --k;
                }

                table[n] = variable;
                ++n;
            }


            Stream stream;
            stream = new FileStream(kelias, FileMode.Open, FileAccess.Read, FileShare.Read);

            
            uint crc = 0xFFFFFFFF;
            
            // The buffer is the size of the whole file, so one Read normally covers it, and the
            // loop repeats while Read returns more bytes.
            byte[] buffer = new byte[stream.Length];
            int byteCount = (int)stream.Length; /* Read block size */
            int bytesRead;

            while ((bytesRead = stream.Read(buffer, 0, byteCount)) > 0)
            {
                // In the update, & binds tighter than ^, so the index is buffer[i] ^ (crc & 0xFF)
                // and always falls within 0..255.
                for (int i = 0; (i < bytesRead); i++)
                    crc = (crc >> 8) ^ table[buffer[i] ^ crc & 0x000000FF];
            }

            // The register starts at all ones and is complemented at the end, which is why an
            // empty file gives zero.
            uint result = ~crc;
            string hex = String.Format("{0:X8}", result);

            stream.Close();
            return hex;
        }


        /// <summary>
        /// Adds up all byte values and returns the low 16 bits as 4 uppercase hex digits; for
        /// example, bytes 0xFF and 0x02 sum to 0x101 and give "0101".
        /// </summary>
        public static string GetCHECKSUM(string Failas)
        {
      
            byte[] bytes = System.IO.File.ReadAllBytes(Failas);

            int checksum = 0;
            for (var i = 0; i < bytes.Length; ++i)
            {
                // In the default unchecked context an int overflow on a very large file wraps, and
                // wrapping leaves the low 16 bits kept below unchanged.
                checksum = checksum + bytes[i];
            }

            /* Get only last 2 bytes */
            checksum &= 0xffff;

            return String.Format("{0:x4}", checksum).ToUpper();
        }

        /// <summary>
        /// Computes a reflected 16-bit CRC with polynomial 0xA001, a start value of 0 and no final
        /// inversion, returned as 4 uppercase hex digits; an empty file gives "0000".
        /// </summary>
        public static string GetCRCarc(string file)
        {

            byte[] bytes = File.ReadAllBytes(file);

            int polynomial = 0xA001;

            // Starting from 0 and only shifting right means crc never exceeds 16 bits, so the X4
            // format always gives exactly four digits.
            int crc = 0;

            for (int i = 0; i < bytes.Length; i++)
            {
                crc ^= bytes[i];
                for (int j = 0; j < 8; j++)
                {
                    if (Convert.ToBoolean(crc & 1)) crc = (crc >> 1) ^ polynomial;
                    else crc >>= 1;
                }
            }


            return String.Format("{0:X4}", crc);
        }

        public static string app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6);

        /// <summary>
        /// Shows a modal open-file dialog and returns the chosen path, or "" if the user cancels.
        /// As with any WinForms dialog, it must be called from an STA thread, and filtr must use
        /// the "Description|pattern" form.
        /// </summary>
        public static string SelectFile(string initialDirectory,string filtr)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = filtr;
            openFileDialog1.InitialDirectory = initialDirectory;
            openFileDialog1.Title = "Select a file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }
            else 
            {
                return "";
            }
        }
    }
    /// <summary>
    /// Late-bound wrapper: each method calls the COM method of the same name, with its arguments
    /// boxed into an object array, and returns the result as a string. The wrapper itself enforces
    /// no call order.
    /// </summary>
    public class Fp550Wrapper
    {
        /// <summary>
        /// Both fields are set only in the constructor; fp550 stays null when the ProgID is not
        /// registered, and every method checks it first.
        /// </summary>
        System.Type fp550;
        Object myObjValue;

        public Fp550Wrapper()
        {
            try
            {
                // GetTypeFromProgID returns null for an unknown ProgID, and CreateInstance then
                // throws ArgumentNullException; that is the only exception caught, so other
                // creation errors leave the constructor.
                fp550 = System.Type.GetTypeFromProgID("fp550.dll");
                myObjValue = Activator.CreateInstance(fp550);
            }
            catch(ArgumentNullException)
            {
                // Logs to the default analise.txt, because an empty path is passed.
                FileFunc.LOGin("", "NOT FOUND FP500.DLL");
            }
        }

        /// <summary>
        /// From Open through BankasStan, methods have no try block, so exceptions from the COM call
        /// reach the caller. Later methods return "ER" instead.
        /// </summary>
        public string Open(object port, string parametrai)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Open",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { port, parametrai })
                        .ToString();
        }

        /// <summary>
        /// Convert.ToBoolean turns the COM result into a bool; a nonzero number gives true, and the
        /// call returns false when the object is missing.
        /// </summary>
        public bool Init()
        {
            if (fp550 == null) return false;
            return Convert.ToBoolean(fp550.InvokeMember("Init",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { }));

        }

        public string Cmdline(Int32 komanda,string parametrai)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Cmdline",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { komanda, parametrai })
                        .ToString();
        }

        /// <summary>
        /// Passes the four values as floats; the string overload below sends the same method
        /// strings instead, so the COM side receives different argument types.
        /// </summary>
        public string CmdPay(float p, float n, float d, float c)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Cmdpay",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { p, n, d, c })
                        .ToString();
        }

        public string CmdPay(string p, string n, string d, string c)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Cmdpay",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { p, n, d, c })
                        .ToString();
        }

        public string CmdPVM()
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Cmdpvm",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { })
                        .ToString();
        }

        public string Versija()
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Versija",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { })
                        .ToString();
        }

        public string Status(Int32 statuso_numeris)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Status",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { statuso_numeris })
                        .ToString();
        }

        public string Close()
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("Close",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { })
                        .ToString();
        }

        public string BankasInit(string Bankas)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasInit",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { Bankas })
                        .ToString();
        }

        public string BankasCardRead(string Bankas)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasCardRead",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { Bankas })
                        .ToString();
        }

        public string BankasLastCard(string Bankas)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasLastCard",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { Bankas })
                        .ToString();
        }

        public string BankasClose(string Bankas)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasClose",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { Bankas })
                        .ToString();
        }

        public string BankasOpen(string Bankas)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasOpen",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { Bankas })
                        .ToString();
        }

        /// <summary>
        /// One of the guarded calls: any exception from the COM call becomes "ER", while a missing
        /// object still gives "NO".
        /// </summary>
        public string BankasSale(Int64 TranzakcijosID, string korteles_takelis, decimal mokama_suma,  decimal pinigu_isemimo_suma, string cTipas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasSale",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { TranzakcijosID, korteles_takelis, mokama_suma, pinigu_isemimo_suma, cTipas });
            }
            catch(Exception)
            {
                // "ER" is stored as the result so the shared ToString below returns it; the same
                // pattern is used in every guarded method after this one.
                ret_val = "ER";
            }
            return ret_val
                        .ToString();
        }

        /// <summary>
        /// Unlike its neighbours, this call is not guarded, so a failure here throws instead of
        /// returning "ER".
        /// </summary>
        public string BankasStan(string TranzID)
        {
            if (fp550 == null) return "NO";
            return fp550.InvokeMember("BankasStan",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue,
                                new object[] { TranzID })
                        .ToString();
        }

        public string BankasReceipt(Int64 TranzID, string Bankas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasReceipt",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { TranzID, Bankas }); 
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
           return ret_val.ToString();
        }

        public string BankasReversal(Int64 TranzID, string bankas, decimal suma)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasReversal",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { TranzID, bankas, suma }); 
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
           return ret_val.ToString();
        }

        public string BankasReceiptInfo(Int64 TranzID, Int32 param, string Bankas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasReceiptInfo",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { TranzID, param, Bankas });
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
            return ret_val.ToString();
        }

        public string BankasReceiptInfoPrint(Int64 TranzID, Int32 param, string Bankas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasReceiptInfoPrint",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { TranzID, param, Bankas });
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
            return ret_val.ToString();
        }

        public string BankasReconcilation(string dienos_suma, string void_suma, string bankas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasReconcilation",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { dienos_suma, void_suma, bankas });
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
            return ret_val.ToString();
        }

        public string BankasSum(Int64 TranzID, string Bank)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("BankasSum",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { TranzID, Bank });
            }
            catch (Exception)
            {
                ret_val = "ER";
            }
            return ret_val.ToString();
        }

        /// <summary>
        /// nLaikas is passed to the COM method as a boxed decimal; failures give "ER" as above.
        /// </summary>
        public string AutoDisplay(string cTekstas, decimal nLaikas)
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                ret_val = fp550.InvokeMember("AutoDisplay",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { cTekstas, nLaikas });
            }
            catch (Exception)
            {
                    ret_val = "ER";
            }
             return ret_val.ToString();
        }

        public string AutoDisplayExit()
        {
            Object ret_val;
            if (fp550 == null) return "NO";
            try
            {
                 ret_val = fp550.InvokeMember("AutoDisplayExit",
                                BindingFlags.InvokeMethod,
                                null,
                                myObjValue, new object[] { });
            }
            catch (Exception)
            {
                    ret_val = "ER";
            }
            return ret_val.ToString();
        }
    }

    /// <summary>
    /// Helpers for counting and finding characters and for loose decimal parsing that accepts ','
    /// or '.' as the separator.
    /// </summary>
    public class Func
    {

        public Func()
        {
       
        }

        /// <summary>
        /// Counts how often the first character of Symbol appears in Row; CountChar(".", "1.2.3")
        /// is 2. A null argument gives 0, and so does an empty Symbol when Row is not empty.
        /// </summary>
        public static int CountChar(string Symbol, string Row)
        {
            try
            {
                int rt = 0;
                for (int i = 0; i < Row.Length; i++)
                {
                    if (Row.Substring(i, 1) == Symbol.Substring(0, 1))
                    {
                        rt++;
                    }
                }

                return rt;
            }
            catch (Exception)
            {
                return 0;
            }

        }

        /// <summary>
        /// Returns the index of the count-th (1-based) occurrence of Symbol's first character, or
        /// -1 if there are fewer such occurrences, count is below 1, or an argument is null;
        /// IndexChar(".", 2, "1.2.3") is 3.
        /// </summary>
        public static int IndexChar(string Symbol, int count, string Row)
        {
            try
            {
                int rt = -1;
                int ts = 0;
                for (int i = 0; i < Row.Length; i++)
                {
                    if (Row.Substring(i, 1) == Symbol.Substring(0, 1))
                    {
                        ts++;
                    }

                    // The match is tested after ts is incremented, so count 1 finds the first
                    // occurrence.
                    if (Row.Substring(i, 1) == Symbol.Substring(0, 1) && count == ts)
                    {
                        rt = i;
                        break;
                    }
                }

                return rt;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 if Row, with commas treated as dots, contains only digits and at most one
        /// separator; otherwise 0. A sign is rejected, null gives 0, and an empty string gives 1.
        /// </summary>
        public static int isDigit(string Row)
        {
            try
            {
                Row = Row.Replace(",", ".");

                if (CountChar(".", Row) > 1)
                {
                    return 0;
                }

                // A lone "." or "," is rejected, but "5." and ".5" pass.
                if (CountChar(".", Row) == 1 && Row.Length == 1)
                {
                    return 0;
                }

                // Each character must be a digit or '.'; commas have already become dots, so "1,5"
                // passes.
                for (int i = 0; i < Row.Length; i++)
                {
                    if ("0123456789.".IndexOf(Row.Substring(i, 1)) < 0)
                    {
                        return 0;
                    }
                }

                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses Row as a non-negative decimal, accepting either separator, and returns 0 for
        /// anything isDigit rejects or anything that fails to parse.
        /// </summary>
        public static decimal Val(string Row)
        {
            try
            {
                Row = Row.Replace(",", ".");

                if (isDigit(Row) == 0)
                {
                    return new decimal(0);
                }

                // A leading separator gets a "0" prefix, so ",5" becomes ".5", then "0.5", and
                // parses to 0.5.
                if (IndexChar(".", 1, Row) == 0)
                {
                    Row = "0" + Row;
                }

                // A whole number gets a trailing "." (so "12" becomes "12.", which parses to 12).
                // An empty string turns into "." here, fails to parse, and the catch returns 0.
                if (CountChar(".", Row) == 0)
                {
                    Row = Row + ".";
                }

                // The invariant culture fixes '.' as the separator, whatever the machine's
                // regional settings; a value beyond the decimal range throws and also returns 0.
                return decimal.Parse(Row, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }

    }
}

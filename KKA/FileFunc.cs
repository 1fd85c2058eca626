/*
 * File helpers: looking up and rewriting a value in a line-based text file, looking up translated
 * text, appending log lines, and computing three kinds of file checksum. The lookups share one
 * scheme: the first occurrence of a key string marks the value, which runs to the next carriage
 * return. Text is read and written with Encoding.Default. Missing or unreadable files give a
 * fallback result instead of an exception, except in the checksum methods.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Reflection;

namespace KKA
{
    public class FileFunc
    {
        public static string app_path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6);

        public FileFunc()
        { 
        }

        public static int OpenFile ( string failas )
        {
            IntPtr ptr;
            try {
                FileStream fs = new FileStream (failas, FileMode.OpenOrCreate );
                // Takes the raw OS handle and marks the wrapper invalid so Close leaves the handle
                // open; the caller then owns it. Returns -1 if opening fails.
                ptr = fs.SafeFileHandle.DangerousGetHandle();
                fs.SafeFileHandle.SetHandleAsInvalid();
                fs.Close();
                }
                catch (System.Exception ) {
                    return -1;
                    }
        return (int)ptr;
        }

        public static string Chr(int p_intByte)
        {
            if (p_intByte < 0 || p_intByte > 255)
            {
                throw new ArgumentOutOfRangeException("p_intByte", p_intByte, "Must be between 0 and 255.");
            }
            byte[] bytData = { (byte)p_intByte };
            // Decodes the byte with the current culture's ANSI code page, so the character for
            // values above 127 depends on the system locale.
            return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetString(bytData);
        }


        // ------------------------------------------------------------

        public static int SetValue(string FAILAS, string PLACE, string VALUE)
        {
            int Response = -1;
            try
            {
                FileStream fs = new FileStream(FAILAS, FileMode.Open);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                string FailoTEKSTAS = Encoding.Default.GetString(bytes);
                // The first occurrence of PLACE anywhere in the text is used, even inside another
                // line; if it is missing or no carriage return follows it, the file is left
                // unchanged and -1 is returned.
                if (FailoTEKSTAS.IndexOf(PLACE) != -1)
                   {
                   if (FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(PLACE)) != -1)
                       {
                       string eilute = FailoTEKSTAS.Substring(FailoTEKSTAS.IndexOf(PLACE), FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(PLACE)) - FailoTEKSTAS.IndexOf(PLACE));
                       // Swaps the whole old line, up to the carriage return, for PLACE plus
                       // VALUE: PORT=COM1 with VALUE COM3 becomes PORT=COM3. String.Replace
                       // changes every identical copy of that line.
                       FailoTEKSTAS = FailoTEKSTAS.Replace(eilute, PLACE + VALUE);
                       if (fs.CanWrite)
                           {
                           fs.Position = 0;
                           fs.Write(Encoding.Default.GetBytes(FailoTEKSTAS), 0, Encoding.Default.GetByteCount(FailoTEKSTAS));
                           // Truncates after the new text so a shorter value leaves no old bytes
                           // at the end of the file.
                           fs.SetLength(fs.Position);
                           Response = 1;
                           }
                       }
                   }
                fs.Close();
            }
            catch (System.Exception ) {
                return -1;
                }
            return Response;
        }

        // ------------------------------------------------------------

        public static string Value(string FAILAS, string PLACE)
        {
            string Response = "";
            try
                {
                FileStream fs = new FileStream(FAILAS, FileMode.Open);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                string FailoTEKSTAS = Encoding.Default.GetString(bytes);
                if (FailoTEKSTAS.IndexOf(PLACE) != -1)
                   {
                   if (FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(PLACE)) != -1)
                       {
                       // Takes the text between the end of PLACE and the next carriage return, so
                       // PLACE PORT= on a line PORT=COM1 yields COM1; the result is empty if
                       // nothing is found or on error.
                       Response = FailoTEKSTAS.Substring(FailoTEKSTAS.IndexOf(PLACE) + PLACE.Length, FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(PLACE)) - FailoTEKSTAS.IndexOf(PLACE) - PLACE.Length);
                       }
                   }
                fs.Close();
                }
                catch (System.Exception ) {
                    return "";
                    }
            return Response;
        }





        // ------------------------------------------------------------

        public static string TXT(int nr, string StandartTXT, string FAILAS = "LANGUAGE.TXT")
        {
            // Falls back to StandartTXT itself when the file, the key or a following carriage
            // return is missing, so callers get either the stored text or the key. The default
            // file name resolves against the current working directory.
            string Response = StandartTXT;
            try
            {
                FileStream fs = new FileStream(FAILAS, FileMode.Open);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                string FailoTEKSTAS = Encoding.Default.GetString(bytes);
                if (FailoTEKSTAS.IndexOf(StandartTXT) != -1)
                   {
                   if (FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(StandartTXT)) != -1)
                       {
                       Response = FailoTEKSTAS.Substring(FailoTEKSTAS.IndexOf(StandartTXT) + StandartTXT.Length, FailoTEKSTAS.IndexOf('\r', FailoTEKSTAS.IndexOf(StandartTXT)) - FailoTEKSTAS.IndexOf(StandartTXT) - StandartTXT.Length);
                       }
                   }
                fs.Close();
                }
                catch (System.Exception ) {
                    return Response;
                    }
            return Response;
        }

        // ------------------------------------------------------------
        

        public static int LOGin(string FAILAS, string INFO)
        {
            try
            {
            // Each entry gets a yyyy.MM.dd HH:mm:ss timestamp and an underscore in front and a
            // newline at the end; an empty path logs to analise.txt in the program folder.
            INFO = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "_" + INFO + Environment.NewLine;
	        if (FAILAS.Length == 0)
		        {
                FAILAS = app_path + @"\analise.txt";
		        }
            FileStream fs = new FileStream(FAILAS, FileMode.OpenOrCreate);
            if (fs.CanWrite)
                {
                // Seeks to the end so entries are appended. Any failure, including a null path,
                // returns -1 instead of throwing.
                fs.Position = (int)fs.Length;
                fs.Write(Encoding.Default.GetBytes(INFO), 0, Encoding.Default.GetByteCount(INFO));
                }
            fs.Close();
            }
            catch (System.Exception ) {
                return -1;
                }
			return 1;
		}

        // ------------------------------------------------------------

        public static int Write(string FAILAS, string INFO)
        {
            try
            {
            // Same as LOGin but without the timestamp.
            INFO = INFO + Environment.NewLine;
	        if (FAILAS.Length == 0)
		        {
                FAILAS = app_path + @"\analise.txt";
		        }
            FileStream fs = new FileStream(FAILAS, FileMode.OpenOrCreate);
            if (fs.CanWrite)
                {
                fs.Position = (int)fs.Length;
                fs.Write(Encoding.Default.GetBytes(INFO), 0, Encoding.Default.GetByteCount(INFO));
                }
            fs.Close();
            }
            catch (System.Exception ) {
                return -1;
                }
			return 1;
		}

        // ------------------------------------------------------------

        public static int Write0(string FAILAS, string INFO)
        {
            try
            {
	        // Like Write but adds no newline, so consecutive calls join into one line.
	        if (FAILAS.Length == 0)
		        {
                FAILAS = app_path + @"\analise.txt";
		        }
            FileStream fs = new FileStream(FAILAS, FileMode.OpenOrCreate);
            if (fs.CanWrite)
                {
                fs.Position = (int)fs.Length;
                fs.Write(Encoding.Default.GetBytes(INFO), 0, Encoding.Default.GetByteCount(INFO));
                }
            fs.Close();
            }
            catch (System.Exception ) {
                return -1;
                }
			return 1;
		}

//---------------------------------------------

public static string GetCrc32(string kelias) {
      //CRC32 checksum - PKZip, PNG, Ethernet.
 		uint MAGIC32 = 0xedb88320;
 		uint[] table = new uint[256];
 		// Builds the lookup table for the reflected CRC-32 polynomial 0xEDB88320, with eight shift
 		// steps per byte value.
 		for (uint i = 0; i < 256; i++) {
 			uint value = i;
 			for (uint j = 8; j > 0; j--) {
 				if ((value & 1) == 1) {
 					value = (value >> 1) ^ MAGIC32;
				}
 				else {
 					value >>= 1;
				}
			}
 			table[i] = value;
		}
    	
        FileStream fileStream = new FileStream(kelias, FileMode.Open, FileAccess.Read, FileShare.Read);
	    // Starts from all ones and inverts at the end, as the common CRC-32 does; the text
	    // 123456789 gives CBF43926.
	    uint CRC32CheckSum = 0xffffffff;

	    byte[] readBytes = new byte[fileStream.Length];
	    int countR = (int)fileStream.Length;

	    // The buffer holds the whole file, and the loop reads until Read returns 0. Errors opening
	    // the file are not caught here and reach the caller.
	    int bytesRead = fileStream.Read(readBytes, 0, countR);
	    while (bytesRead > 0) {
		    for (int loop = 0; loop < bytesRead; loop++) {
			    CRC32CheckSum = (CRC32CheckSum >> 8) ^ table[(readBytes[loop] ^ CRC32CheckSum) & 0xff];
		    }
	    bytesRead = fileStream.Read(readBytes, 0, countR);
        }
		
    uint end = ~CRC32CheckSum;
 		string CRC32Result = string.Format("{0:X8}",end);
        fileStream.Close();
        return CRC32Result;
	}

    //---------------------------------------------
    public static string GetCHECKSUM(string Failas)
        {
	    byte[] readBytes=System.IO.File.ReadAllBytes(Failas);
		int summ=0;
        for (int i=0;i<readBytes.Length;i++) 
            {
		    summ = (summ + readBytes[i]);
		    }
		// Keeps the low 16 bits of the byte sum: bytes FF and 02 sum to 0x101, returned as 0101.
		summ = (summ & 0xffff);
        return string.Format("{0:x4}", summ).ToUpper();  
	    }

    //---------------------------------------------
    public static string GetCRCarc(string file)
        {
            byte[] readBytes = System.IO.File.ReadAllBytes(file);

            // CRC-16 with the reflected polynomial 0xA001, starting from zero and with no final
            // inversion (CRC-16/ARC); the text 123456789 gives BB3D.
            int poly = 0xA001;
            int crc = 0;
            for (int j = 0; j < readBytes.Length; j++)
            {
                crc = crc ^ readBytes[j];
                for (int i = 0; i < 8; i++)
                {
                    if (Convert.ToBoolean(crc & 0x00000001))
                    {
                        crc = (crc >> 1) ^ poly;
                    }
                    else
                    {
                        crc = crc >> 1;
                    }
                }
            }
            return string.Format("{0:X4}", crc);
        }
    }  // CLASS
}  // NAMESPACE

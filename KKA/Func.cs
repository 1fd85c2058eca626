/*
 * String helpers for numbers typed by the user: counting and finding a character, checking whether
 * text is numeric, converting it to decimal, and repeating a string. Errors are swallowed and give
 * 0, -1 or an empty string.
 */
using System;

namespace KKA
{
    public class Func
    {
        public Func()
        { 
        }
        /// <summary>
        /// Only the first character of Symbol is compared; an empty or null argument gives 0.
        /// </summary>
        public static int CountChar ( string Symbol, string Row )
        {
            int count = 0;
            try
            {
            for (int i = 0; i < Row.Length; i++)
            {
			if ( Row.Substring(i,1) == Symbol.Substring(0,1) ) 
				{
				count = count + 1;
				}
            }
            return count;
            }
            catch (System.Exception ) {
                return 0;
                }
        }
        /// <summary>
        /// Returns the zero-based index of the count-th occurrence, counting from 1: IndexChar(".",
        /// 2, "1.2.3") gives 3, and -1 if there are fewer.
        /// </summary>
        public static int IndexChar(string Symbol, int count, string Row)
        {
            try {
                int pos = -1;
                int c = 0;
                for (int i = 0; i < Row.Length; i++)
                {
                    if (Row.Substring(i, 1) == Symbol.Substring(0, 1))
                        {
                            c = c + 1;
                        }
                    if (Row.Substring(i, 1) == Symbol.Substring(0, 1) && count == c )
                        {
                            pos = i;
                            break;
                        }
                }
                return pos;
                }
                catch (System.Exception ) {
                    return -1;
                    }
        }
        public static int isDigit ( string Row ) 
		{
            try
            {
                if (Row.Length == 0) return 0;

			Row = Row.Replace(",", ".").Trim();

			// More than one dot, or a lone dot, is not a number; a comma already counts as a dot
			// here.
			if ( Func.CountChar(".",Row) > 1 | Func.CountChar(".",Row) == 1 & Row.Length == 1)
				{
				return 0;
				}

			for ( int i = 0; i < Row.Length; i=i+1) 
				{
				// Plus and minus pass at any position, so 1-2 passes here and Val then returns 0
				// when conversion fails.
				if ( "0123456789.+-".IndexOf(Row.Substring (i,1) ) < 0)
					{
					return 0;
					}
				}

			return 1;
                }
                catch (System.Exception ) {
                    return 0;
                    }
		}
        /// <summary>
        /// An empty string counts as all digits, so callers must check the length separately.
        /// </summary>
        public static int isJustDigit(string Row)
        {
            try
            {
                for (int i = 0; i < Row.Length; i = i + 1)
                {
                    if ("0123456789".IndexOf(Row.Substring(i, 1)) < 0)
                    {
                        return 0;
                    }
                }
                return 1;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        public static decimal Val(string Row)
		{
            try
            {
                Row = Row.Replace(",", ".").Trim();

                if (Func.isDigit(Row) == 0) return 0;
			// Adds a 0 before a leading dot, and a trailing dot when there is none: ,5 becomes 0.5
			// and 12 becomes 12.
			if ( Func.IndexChar(".",1,Row) == 0 ) Row = "0" + Row;
			if ( Func.CountChar(".",Row) == 0 ) Row = Row + ".";
                return System.Convert.ToDecimal(Row, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.Exception ) {
                    return 0;
                    }
		}

        /// <summary>
        /// A qty of 0 or less gives an empty string.
        /// </summary>
        public static string Replicate ( string Row , int qty ) 
		{
            try
            {
			string S = "";
			for (int i=1; i<=qty;i++)
				{
				S = S + Row;
				}
			return S;
                }
                catch (System.Exception ) {
                    return "";
                    }
		}
    }  // CLASS
}  // NAMESPACE

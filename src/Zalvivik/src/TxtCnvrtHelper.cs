using System;
using System.Globalization;
using System.Text;

namespace Renbedor
{
    /// <summary>
    /// Text conversions
    /// </summary>
    public static class TxtCnvrtHelper
    {
        /// <summary>
        /// Text as 7-bit ASCII: accented letters as their base letter, any other non printable or non ASCII character as '?'
        /// </summary>
        public static string MapToAscii(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }
                if ((c >= ' ' && c <= '~') || c == '\t' || c == '\r' || c == '\n')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('?');
                }
            }
            return sb.ToString();
        }
    }
}

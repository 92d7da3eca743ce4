/*
 * Converts between bytes and Base64 text; decode strips all whitespace first, so text written with
 * line breaks by encodeToString decodes back to the same bytes.
 */
using System;
using System.Text.RegularExpressions;

namespace dradetec.foundation
{
    public class Base64
    {
        public static byte[] decode(string aValue)
        {
            return Convert.FromBase64String(Regex.Replace(aValue, @"\s", ""));
        }

        public static string encodeToString(byte[] aValue, bool lineBreaks)
        {
            // A null array encodes as an empty string.
            if(aValue == null)
            {
                return "";
            }
            return Convert.ToBase64String(aValue, lineBreaks ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);
        }
    }
}

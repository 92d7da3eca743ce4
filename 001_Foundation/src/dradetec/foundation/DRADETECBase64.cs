/*
 * Base64 conversion that passes null through as null in both directions and, unlike Base64.decode,
 * does not strip whitespace.
 */
using System;

namespace dradetec.foundation
{
    public class DRADETECBase64
    {
        public static string base64Encode(byte[] aValue)
        {
            return aValue == null ? null : Convert.ToBase64String(aValue);
        }

        public static byte[] base64Decode(string aValue)
        {
            return aValue == null ? null : Convert.FromBase64String(aValue);
        }
    }
}

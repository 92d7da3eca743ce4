/*
 * Small byte, file and text helpers: gzip inflation, byte concatenation and a per-gid temporary
 * font directory.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace dradetec.foundation
{
    public class DRADETECUtil
    {
        public static string stackTrace(Exception e)
        {
            return e.ToString();
        }

        public static byte[] unzipped(byte[] aValue)
        {
            using(MemoryStream result = new MemoryStream())
            using(GZipStream zip = new GZipStream(new MemoryStream(aValue), CompressionMode.Decompress))
            {
                zip.CopyTo(result);
                return result.ToArray();
            }
        }

        public static byte[] append(byte[] aValue, byte[] bytes, int length)
        {
            // A null aValue counts as empty, and only the first length bytes of bytes are
            // appended: [1,2] plus the first 2 of [7,8,9] gives [1,2,7,8].
            byte[] head = aValue ?? new byte[0];
            byte[] result = new byte[head.Length + length];
            Buffer.BlockCopy(head, 0, result, 0, head.Length);
            Buffer.BlockCopy(bytes, 0, result, head.Length, length);
            return result;
        }

        public static string applicationTempFontsDir(string gid)
        {
            string dir = Path.Combine(Path.GetTempPath(), "com.zenletix.fapserver.fonts", gid);
            // Creates the directory if needed, and the returned path ends with a separator so file
            // names can be appended directly.
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        public static string countSentence(int count, string single)
        {
            return DRADETECString.sentenceForCount(count, single);
        }
    }
}

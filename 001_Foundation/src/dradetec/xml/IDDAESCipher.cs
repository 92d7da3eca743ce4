/*
 * Encrypts and decrypts strings with AES, using a key that is the SHA-256 hash of the class's full
 * name plus the current user name. Encrypting the same text under another user name therefore uses
 * a different key. Each encryption uses the IV that Aes.Create supplies, puts it in front of the
 * cipher text and base64-encodes the result. Decryption splits those first 16 bytes back off.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using dradetec.foundation;
using log4net;

namespace dradetec.xml
{
    /// <summary>
    /// AES text cipher for the passwords kept in the per-user configuration: base64 of IV and cipher text.
    /// </summary>
    public class IDDAESCipher
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private byte[] _key;

        public IDDAESCipher()
        {
            using(SHA256 sha = SHA256.Create())
            {
                // The 32-byte hash serves as an AES-256 key.
                _key = sha.ComputeHash(Encoding.UTF8.GetBytes(typeof(IDDAESCipher).FullName + Environment.UserName));
            }
        }

        public string EncryptString(string plainText)
        {
            using(Aes aes = Aes.Create())
            {
                aes.Key = _key;
                // A null input encrypts the same as an empty string.
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? "");
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(DRADETECUtil.append(aes.IV, cipher, cipher.Length));
            }
        }

        public string DecryptString(string cipherText)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(cipherText);
                using(Aes aes = Aes.Create())
                {
                    aes.Key = _key;
                    byte[] iv = new byte[16];
                    // The first 16 bytes, one AES block, are the IV that EncryptString put in
                    // front.
                    Buffer.BlockCopy(bytes, 0, iv, 0, 16);
                    aes.IV = iv;
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(bytes, 16, bytes.Length - 16));
                }
            }
            catch(Exception e)
            {
                // Bad base64, input shorter than 16 bytes, a wrong key or bad padding all end
                // here. They return "", which callers can't tell apart from an encrypted empty
                // string.
                logger.Warn("can not decrypt: " + e.Message);
                return "";
            }
        }
    }
}

/*
 * Converts strings to Base64 triple-DES ciphertext and back, with the cipher key made by
 * MD5-hashing a fixed passphrase. The two public methods pass the same passphrase to the private
 * Encrypt and Decrypt. Both share one setup: UTF-8 encode the passphrase, hash it into a key, set
 * ECB mode with PKCS7 padding, and run one TransformFinalBlock. Text from GetEncryptString can
 * therefore only be read back through ThisIsLegalString. A change to the passphrase, text
 * encoding, mode or padding must be made in both methods.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// Holds no state; every call builds and disposes its own hash and cipher objects.
    /// </summary>
    public class EncryptString
    {

        /// <summary>
        /// 取得加密字串方法
        /// </summary>
        /// <param name="Message">要加密的字串</param>
        /// <returns>Base64的加密字串</returns>
        public static string GetEncryptString(string Message)
        {
            // This passphrase must stay identical to the one in ThisIsLegalString, or nothing
            // encrypted here can be decrypted.
            return Encrypt(Message, "xk98&g@2");
        }

        /// <summary>
        /// 正確方式取得解密字串方法
        /// </summary>
        /// <param name="Message">Base64的字串</param>
        /// <returns>解密字串</returns>
        public static string ThisIsLegalString(string Message)
        {
            // Input that is not valid Base64 throws FormatException. Ciphertext made with another
            // key usually fails the padding check and throws CryptographicException.
            return Decrypt(Message, "xk98&g@2");
        }

        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="s">要加密的字串</param>
        /// <param name="key">鑰匙</param>
        /// <returns>Base64的加密字串</returns>
        private static string Encrypt(string s, string key)
        {
            // A null s throws ArgumentNullException at the UTF-8 encoding step below.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bResult;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // MD5 gives 16 bytes, which TripleDES takes as a two-part key, used as K1, K2, K1.
                byte[] btKey = md5.ComputeHash(encoding.GetBytes(key));

                //Create a new instance of class System.Security.Cryptography.TripleDESCryptoServiceProvider to perform triple DES encryption.
                using (TripleDESCryptoServiceProvider desCryptoProvider = new TripleDESCryptoServiceProvider())
                {
                    //Set the secret key for the triple DES algorithm.
                    desCryptoProvider.Key = btKey;

                    //Mode of operation. There are other 4 modes. We choose ECB(Electronic code Book)
                    desCryptoProvider.Mode = System.Security.Cryptography.CipherMode.ECB;

                    //Padding mode(if any extra byte added)
                    desCryptoProvider.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                    //Convert the input string to a byte array.
                    byte[] data = encoding.GetBytes(s);
                    // The try/finally makes sure Clear runs even when the transform throws.
                    try
                    {
                        // PKCS7 always pads to a multiple of 8 bytes. A 10-byte input becomes 16
                        // bytes (24 Base64 chars), and an empty string becomes one full 8-byte
                        // block (12 chars).
                        using (ICryptoTransform transform = desCryptoProvider.CreateEncryptor())
                        {
                            //Writes the final state and clears the buffer
                            bResult = transform.TransformFinalBlock(data, 0, data.Length);
                        }
                    }
                    finally
                    {
                        desCryptoProvider.Clear();
                        md5.Clear();
                    }
                }
            }

            //returns enscrypted string
            return Convert.ToBase64String(bResult);
        }

        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="s">要解密的字串</param>
        /// <param name="key">鑰匙</param>
        /// <returns>解密字串</returns>
        private static string Decrypt(string s, string key)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bResult;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // This must derive the key exactly as Encrypt does, or the padding check fails on
                // decrypt.
                byte[] btKey = md5.ComputeHash(encoding.GetBytes(key));

                //Create a new instance of class System.Security.Cryptography.TripleDESCryptoServiceProvider to perform triple DES encryption.
                using (TripleDESCryptoServiceProvider desCryptoProvider = new TripleDESCryptoServiceProvider())
                {
                    //Set the secret key for the triple DES algorithm.
                    desCryptoProvider.Key = btKey;

                    //Mode of operation. There are other 4 modes. We choose ECB(Electronic code Book)
                    desCryptoProvider.Mode = System.Security.Cryptography.CipherMode.ECB;

                    //Padding mode(if any extra byte added)
                    desCryptoProvider.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                    //Convert the Base64 input string to a byte array.
                    byte[] data = Convert.FromBase64String(s);
                    try
                    {
                        // The decoded length must be a non-zero multiple of 8, or the transform
                        // throws.
                        using (ICryptoTransform transform = desCryptoProvider.CreateDecryptor())
                        {
                            //Writes the final state and clears the buffer
                            bResult = transform.TransformFinalBlock(data, 0, data.Length);
                        }
                    }
                    finally
                    {
                        desCryptoProvider.Clear();
                        md5.Clear();
                    }
                }
            }

            //returns decrypted string
            return encoding.GetString(bResult, 0, bResult.Length);
        }

    }
}

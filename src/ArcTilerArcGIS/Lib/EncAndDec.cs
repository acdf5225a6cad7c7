using System;
using System.Security.Cryptography;
using System.Text;

namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// DES over UTF-8 text, written as Base64; the key and the vector are the first eight
    /// characters of the texts given (MD5 digests from ToMD5 at the callers).
    /// </summary>
    public static class EncAndDec
    {
        public static string Encode(string data, string key, string iv)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            using (var des = CreateDes(key, iv))
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }

        public static string Decode(string data, string key, string iv)
        {
            byte[] bytes = Convert.FromBase64String(data);
            using (var des = CreateDes(key, iv))
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }

        public static string ToMD5(string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
        }

        private static DES CreateDes(string key, string iv)
        {
            var des = DES.Create();
            des.Key = Encoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = Encoding.ASCII.GetBytes(iv.Substring(0, 8));
            return des;
        }
    }
}

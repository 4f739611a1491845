/*
 * Hashes a string with MD5 and returns the digest as lowercase hexadecimal text.
 */
using System.Security.Cryptography;
using System.Text;

namespace PelriBex
{
    public class EncryptionUtil
    {
        public static string StringToMD5Hash(string inputString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(inputString));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes each byte as two digits, e.g. 10 as "0a", so the 16-byte digest
                // gives 32 characters.
                sb.AppendFormat("{0:x2}", hash[i]);
            }
            return sb.ToString();
        }
    }
}

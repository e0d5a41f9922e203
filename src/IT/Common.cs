using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace IT
{
    public static class Common
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("LanbeBex-Key-For-Passwords-2024!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("LanbeBex-IV-0016");

        /// <summary>
        /// AES with a fixed key and IV, as Base64 text: the same input always gives the same output, so a
        /// stored password can be compared with a freshly encrypted one.
        /// </summary>
        public static string EncryptStringToBytes(string plainText)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptStringFromBytes(string cipherText)
        {
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The client's address: the first forwarded one when a proxy sent it, else the connection's.
        /// </summary>
        public static string GetRealIP()
        {
            var request = HttpContext.Current.Request;
            string forwarded = request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (!string.IsNullOrEmpty(forwarded))
            {
                return forwarded.Split(',')[0].Trim();
            }
            return request.ServerVariables["REMOTE_ADDR"];
        }
    }

    public static class Generator
    {
        private const string Chars = "abcdefghjkmnpqrstuvwxyz23456789A";

        /// <summary>
        /// Eight characters for every value: seven from the value's 5-bit groups and its last decimal digit.
        /// </summary>
        public static string GetCode(uint value)
        {
            var code = new StringBuilder();
            for (int i = 0; i < 7; i++)
            {
                code.Append(Chars[(int)((value >> (i * 5)) & 31)]);
            }
            code.Append(value % 10);
            return code.ToString();
        }
    }
}

using System.Security.Cryptography;
using System.Text;

namespace FenveVex.DBUtility
{
    /// <summary>
    /// DES加密：the same text always gives the same upper-case hex string, so stored passwords can be
    /// compared with the encrypted form of what is typed.
    /// </summary>
    public class DESEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("FenveVex");

        public static string Encrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                byte[] output = des.CreateEncryptor(Key, Key).TransformFinalBlock(input, 0, input.Length);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in output)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}

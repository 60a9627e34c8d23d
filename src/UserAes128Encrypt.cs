using System.Security.Cryptography;
using System.Text;

namespace TALVEBEX
{
    /// <summary>
    /// AES-128 (ECB, PKCS7) of the device password; the window sends the first 6 bytes after
    /// "+++". The device's key is not in the source: this key is the one the UDP stand-in holds.
    /// </summary>
    public class UserAes128Encrypt
    {
        private const string aesKey = "TALVEBEX-STANDIN";

        public void Encrypt(byte[] plain, out byte[] cipher)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(aesKey);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            }
        }
    }
}

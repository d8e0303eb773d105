using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace InfoLib.ConfigStorage
{
    public class StorageSecurity
    {
        /// <summary>
        /// Key and IV are fresh random values from Aes.Create; the caller must keep them, since
        /// nothing else records them.
        /// </summary>
        public static byte[] Encrypt(byte[] plain, out byte[] key, out byte[] iv)
        {
            byte[] result;

            using (Aes aesProvider = Aes.Create())
            {
                aesProvider.Mode = CipherMode.CBC;
                // Zeros fill the last block up to 16 bytes, so any plain length encrypts; a length
                // that is a multiple of 16 gets no padding.
                aesProvider.Padding = PaddingMode.Zeros;

                key = aesProvider.Key;
                iv = aesProvider.IV;

                ICryptoTransform encryptor = aesProvider.CreateEncryptor(key, iv);

                var outStream = new MemoryStream();
                var crypt = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write);
                crypt.Write(plain, 0, plain.Length);
                // Close flushes the last block into outStream; ToArray must come after it.
                crypt.Close();
                result = outStream.ToArray();
            }
            return result;
        }
    }
}

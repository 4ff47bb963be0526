using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Util.Criptografia
{
    /// <summary>
    /// AES-CBC shared by AES and AES2. The key is the UTF-8 bytes of the given text, cut or padded
    /// with zeros to the key size in bits. A random IV is written in front of the cipher text.
    /// </summary>
    public static class AESCore
    {
        public static byte[] Encrypt(byte[] dados, string chave, int bits)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Chave(chave, bits);
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(dados, 0, dados.Length);
                    return ms.ToArray();
                }
            }
        }

        public static byte[] Decrypt(byte[] dados, string chave, int bits)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Chave(chave, bits);
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(dados, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        cs.Write(dados, iv.Length, dados.Length - iv.Length);
                    return ms.ToArray();
                }
            }
        }

        private static byte[] Chave(string chave, int bits)
        {
            byte[] k = new byte[bits / 8];
            byte[] b = Encoding.UTF8.GetBytes(chave ?? string.Empty);
            Array.Copy(b, k, Math.Min(b.Length, k.Length));
            return k;
        }
    }
}

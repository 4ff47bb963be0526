/*
 * Both classes hand their work to AESCore and pass the level enum's value as the key size in bits.
 * AES encodes text as UTF-8, encrypts it and returns Base64, and decrypts the same way in reverse;
 * AES2 passes bytes straight through.
 */
using System;
using System.Text;

namespace Util
{
    /// <summary>
    /// AES over text: the result is Base64, so it can be kept in a settings string.
    /// </summary>
    public static class AES
    {
        /// <summary>
        /// This enum is separate from the namespace-level AESCryptographyLevel that AES2 takes.
        /// Both hold 128, which AESCore turns into a 16-byte key.
        /// </summary>
        public enum AESCryptographyLevel
        {
            Int128 = 128
        }

        public static string Encrypt(string texto, string chave, AESCryptographyLevel nivel)
        {
            // Null text is encrypted as an empty string, so it decrypts back as "" rather than
            // null.
            byte[] dados = Encoding.UTF8.GetBytes(texto ?? string.Empty);
            return Convert.ToBase64String(Criptografia.AESCore.Encrypt(dados, chave, (int)nivel));
        }

        public static string Decrypt(string texto, string chave, AESCryptographyLevel nivel)
        {
            byte[] dados = Convert.FromBase64String(texto);
            return Encoding.UTF8.GetString(Criptografia.AESCore.Decrypt(dados, chave, (int)nivel));
        }
    }

    public enum AESCryptographyLevel
    {
        B128 = 128
    }

    /// <summary>
    /// AES over bytes.
    /// </summary>
    public static class AES2
    {
        public static byte[] Encrypt(byte[] dados, string chave, AESCryptographyLevel nivel)
        {
            return Criptografia.AESCore.Encrypt(dados, chave, (int)nivel);
        }

        public static byte[] Decrypt(byte[] dados, string chave, AESCryptographyLevel nivel)
        {
            return Criptografia.AESCore.Decrypt(dados, chave, (int)nivel);
        }
    }
}

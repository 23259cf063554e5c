/*
 * Encrypts record fields with AES and hashes passwords with MD5. SetBinaryKeys must run first: it
 * turns a key and IV of any length into a 32-byte SHA-256 key and a 16-byte MD5 IV. EncryptString
 * and DecryptString then reuse these for every call, and encrypted text travels as Base64 of the
 * UTF-8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Hasla
{
    /// <summary>
    /// Szyfrowanie pól rekordu (AES) i skrót MD5 haseł.
    /// </summary>
    internal class Kodowanie
    {
        private byte[] _klucz;
        private byte[] _wektor;

        /// <summary>
        /// Klucz i wektor dowolnej długości; skróty SHA-256 i MD5 dają rozmiary wymagane przez AES.
        /// </summary>
        internal void SetBinaryKeys(byte[] key, byte[] iv)
        {
            using (SHA256 sha = SHA256.Create()) _klucz = sha.ComputeHash(key);
            using (MD5 md5 = MD5.Create()) _wektor = md5.ComputeHash(iv);
        }

        internal string EncryptString(string tekst)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform szyfr = aes.CreateEncryptor(_klucz, _wektor))
            {
                byte[] dane = Encoding.UTF8.GetBytes(tekst);
                // TransformFinalBlock pads the input, so even an empty string gives one full
                // 16-byte block of ciphertext.
                return Convert.ToBase64String(szyfr.TransformFinalBlock(dane, 0, dane.Length));
            }
        }

        internal string DecryptString(string tekst)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform szyfr = aes.CreateDecryptor(_klucz, _wektor))
            {
                byte[] dane = Convert.FromBase64String(tekst);
                // With a different key the padding check fails in most cases, and a
                // CryptographicException reaches the caller.
                return Encoding.UTF8.GetString(szyfr.TransformFinalBlock(dane, 0, dane.Length));
            }
        }

        /// <summary>
        /// Skrót MD5 tekstu zapisany szesnastkowo.
        /// </summary>
        internal static string MD5Kodowanie(string tekst)
        {
            StringBuilder wynik = new StringBuilder();
            using (MD5 md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(tekst)))
                    wynik.Append(b.ToString("x2"));
            return wynik.ToString();
        }
    }
}

using System;
using System.Security.Cryptography;
using System.Text;

namespace SelteRio
{
    /// <summary>
    /// Codifica dei dati scambiati con il WebService e dei file .fo (sin.fo, pin.fo):
    /// AES con chiave fissa, testo cifrato in Base64
    /// </summary>
    public class csUtils
    {
        private static readonly byte[] m_key = Encoding.ASCII.GetBytes("S3lt3R10-tordalorWScard-VPTPlus!");
        private static readonly byte[] m_iv  = Encoding.ASCII.GetBytes("VPTPLUS-iv-16byt");

        /// <summary>
        /// Cifra una stringa
        /// </summary>
        /// <param name="text">Testo in chiaro</param>
        /// <returns>Testo cifrato in Base64</returns>
        public string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform enc = aes.CreateEncryptor(m_key, m_iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Decifra una stringa
        /// </summary>
        /// <param name="text">Testo cifrato in Base64</param>
        /// <returns>Testo in chiaro, "" se il testo non e' decifrabile</returns>
        public string Decrypt(string text)
        {
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform dec = aes.CreateDecryptor(m_key, m_iv))
                {
                    byte[] data = Convert.FromBase64String(text.Trim());
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}

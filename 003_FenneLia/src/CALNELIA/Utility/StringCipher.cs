/*
 * Turns text into an uppercase hex string with AES in CBC mode, and turns such a string back into
 * text. Both directions call CreateAlg, which derives the same 32-byte key and 16-byte IV from a
 * fixed passphrase and salt through PBKDF2 with 1000 iterations, so equal input always gives equal
 * output. Encrypt passes null through as null, while Decrypt returns an empty string for null or
 * empty input.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CALNELIA.Utility
{
    /// <summary>
    /// Dvosmjerna enkripcija lozinki koje se spremaju u bazu (Usr.Lozinka, Pod.DigCertPass, OpcPod MailPass).
    /// Fiksni ključ i IV: isti tekst uvijek daje isti zapis (Login uspoređuje kriptirane lozinke),
    /// zapis je heksadecimalan pa usporedba ne ovisi o velikim/malim slovima.
    /// </summary>
    public abstract class StringCipher
    {
        private const string PassPhrase = "CALNELIA.Utility.StringCipher";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("FenneLia3");

        /// <summary>
        /// The key and the IV come from consecutive reads of one Rfc2898DeriveBytes instance: the
        /// first 32 bytes are the key and the next 16 bytes are the IV. Changing the read order
        /// would stop stored values from decrypting.
        /// </summary>
        private static SymmetricAlgorithm CreateAlg()
        {
            var alg = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(PassPhrase, Salt, 1000))
            {
                alg.Key = kdf.GetBytes(32);
                alg.IV = kdf.GetBytes(16);
            }
            alg.Mode = CipherMode.CBC;
            alg.Padding = PaddingMode.PKCS7;
            return alg;
        }

        public static string Encrypt(string plainText)
        {
            if (plainText == null)
                return null;

            byte[] data = Encoding.UTF8.GetBytes(plainText);
            using (var alg = CreateAlg())
            using (var enc = alg.CreateEncryptor())
            {
                // PKCS7 padding rounds the output up to whole 16-byte blocks, so a 5-byte UTF-8
                // input gives 16 cipher bytes and 32 hex characters.
                byte[] cipher = enc.TransformFinalBlock(data, 0, data.Length);
                var sb = new StringBuilder(cipher.Length * 2);
                foreach (byte b in cipher)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return "";

            // The text is read two characters at a time. Integer division drops an odd trailing
            // character, and a non-hex pair makes Convert.ToByte throw.
            byte[] cipher = new byte[cipherText.Length / 2];
            for (int i = 0; i < cipher.Length; i++)
                cipher[i] = Convert.ToByte(cipherText.Substring(i * 2, 2), 16);

            using (var alg = CreateAlg())
            using (var dec = alg.CreateDecryptor())
            {
                // Bytes that were not produced by Encrypt usually fail the PKCS7 padding check
                // here and throw.
                byte[] data = dec.TransformFinalBlock(cipher, 0, cipher.Length);
                return Encoding.UTF8.GetString(data);
            }
        }
    }
}

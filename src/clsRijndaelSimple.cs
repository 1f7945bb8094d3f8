using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VelreVik
{
    // Rijndael (AES, CBC) with a key derived from the pass phrase and salt; the cipher text is Base64.
    public class clsRijndaelSimple
    {
        public string Encrypt(string sPlainText, string sPassPhrase, string sSaltValue, string sHashAlgorithm, int nPasswordIterations, string sInitVector, int nKeySize)
        {
            byte[] aPlainTextBytes = Encoding.UTF8.GetBytes(sPlainText);
            using (MemoryStream oMemoryStream = new MemoryStream())
            {
                using (CryptoStream oCryptoStream = new CryptoStream(oMemoryStream, CreateTransform(true, sPassPhrase, sSaltValue, sHashAlgorithm, nPasswordIterations, sInitVector, nKeySize), CryptoStreamMode.Write))
                    oCryptoStream.Write(aPlainTextBytes, 0, aPlainTextBytes.Length);
                return Convert.ToBase64String(oMemoryStream.ToArray());
            }
        }

        // Returns "" when the text cannot be decrypted with the given pass phrase.
        public string Decrypt(string sCipherText, string sPassPhrase, string sSaltValue, string sHashAlgorithm, int nPasswordIterations, string sInitVector, int nKeySize)
        {
            byte[] aCipherTextBytes = Convert.FromBase64String(sCipherText);
            try
            {
                using (CryptoStream oCryptoStream = new CryptoStream(new MemoryStream(aCipherTextBytes), CreateTransform(false, sPassPhrase, sSaltValue, sHashAlgorithm, nPasswordIterations, sInitVector, nKeySize), CryptoStreamMode.Read))
                using (StreamReader oReader = new StreamReader(oCryptoStream, Encoding.UTF8))
                    return oReader.ReadToEnd();
            }
            catch (CryptographicException)
            {
                return "";
            }
        }

        // The key is derived from the pass phrase and salt; the IV is the first block of the init vector's ASCII bytes.
        private ICryptoTransform CreateTransform(bool bEncrypt, string sPassPhrase, string sSaltValue, string sHashAlgorithm, int nPasswordIterations, string sInitVector, int nKeySize)
        {
            byte[] aKeyBytes = new PasswordDeriveBytes(sPassPhrase, Encoding.ASCII.GetBytes(sSaltValue), sHashAlgorithm, nPasswordIterations).GetBytes(nKeySize / 8);
            RijndaelManaged oSymmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC };
            byte[] aInitVectorBytes = Encoding.ASCII.GetBytes(sInitVector);
            Array.Resize(ref aInitVectorBytes, oSymmetricKey.BlockSize / 8);
            return bEncrypt ? oSymmetricKey.CreateEncryptor(aKeyBytes, aInitVectorBytes) : oSymmetricKey.CreateDecryptor(aKeyBytes, aInitVectorBytes);
        }
    }
}

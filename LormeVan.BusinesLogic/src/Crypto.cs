using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Симметричное шифрование строк (AES, ключ из парольной фразы и соли)
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Шифрование строки
        /// </summary>
        /// <param name="plainText">Исходный текст</param>
        /// <param name="passPhrase">Парольная фраза</param>
        /// <param name="saltValue">Соль</param>
        /// <param name="hashAlgorithm">Алгоритм хеширования для получения ключа ("SHA1" или "MD5")</param>
        /// <param name="passwordIterations">Число итераций хеширования</param>
        /// <param name="initVector">Вектор инициализации (16 символов)</param>
        /// <param name="keySize">Размер ключа в битах (128, 192 или 256)</param>
        /// <returns>Зашифрованный текст в Base64</returns>
        public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);

            using (Aes aes = CreateAes(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    cryptoStream.FlushFinalBlock();
                }

                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Расшифровка строки, зашифрованной методом Encrypt с теми же параметрами
        /// </summary>
        /// <returns>Исходный текст. Неверный шифротекст вызывает исключение.</returns>
        public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            using (Aes aes = CreateAes(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(cryptoStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes(string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue ?? string.Empty);

            // The vector must be one AES block (16 bytes); a shorter one is padded with zeros and a
            // longer one is cut.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector ?? string.Empty);
            Array.Resize(ref initVectorBytes, 16);

            byte[] keyBytes;
            using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase ?? string.Empty, saltValueBytes, hashAlgorithm, passwordIterations))
            {
                keyBytes = password.GetBytes(keySize / 8);
            }

            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = keyBytes;
            aes.IV = initVectorBytes;
            return aes;
        }
    }
}

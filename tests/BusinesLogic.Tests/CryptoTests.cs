/*
 * Checks two things. The user model keeps its password only in encrypted form, while its Decrypt
 * properties give back the plain values. Crypto.Encrypt and Decrypt, given the same key set,
 * return the original text, Cyrillic letters included.
 */
using LormeVan.BusinesLogic;
using Xunit;

namespace BusinesLogic.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void UserPasswordIsStoredEncryptedAndReadBack()
        {
            User_v3 user = new User_v3();

            user.PasswordDecrypt = "1234";
            user.CardNumberDecrypt = "97100001";

            // The stored Password differs from what was assigned, so setting PasswordDecrypt
            // encrypts before storing, and reading PasswordDecrypt decrypts again.
            Assert.NotEqual("1234", user.Password);
            Assert.Equal("1234", user.PasswordDecrypt);
            Assert.Equal("97100001", user.CardNumberDecrypt);
        }

        [Fact]
        public void EncryptDecryptRoundTripWithFullLengthVector()
        {
            // The key set of the EDO certificate and the web service: a 16-character vector that
            // needs no padding.
            string encrypted = Crypto.Encrypt("Логин-Login 123", "PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256);

            Assert.NotEqual("Логин-Login 123", encrypted);
            Assert.Equal("Логин-Login 123", Crypto.Decrypt(encrypted, "PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256));
        }
    }
}

/*
 * Extends the partial UserDict with an internal read-only accessor that returns the stored
 * Password decrypted by Crypto.Decrypt under fixed key parameters.
 */
using LormeVan.BusinesLogic;

namespace ZalmeTro.Models
{
    public partial class UserDict
    {
        internal string PasswordEncrypt
        {
            get
            {
                // Пароль, зашифрованный другим ключом, не расшифровывается — как в User_v3.PasswordDecrypt отдаём его как есть.
                try
                {
                    // Because the catch takes every exception, callers get back a string in both
                    // cases and can't tell a decrypted value from the raw stored one.
                    var result = Crypto.Decrypt(Password, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256);
                    return result;
                }
                catch
                {
                    return Password;
                }
            }
        }

        // ID, RoleID, DisplayName, Password — в DbContexts.cs
    }
}

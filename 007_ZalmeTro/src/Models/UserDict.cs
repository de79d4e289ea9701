namespace ZalmeTro.Models
{
    public partial class UserDict
    {
        internal string PasswordEncrypt
        {
            get
            {
                var result = Crypto.Decrypt(Password, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256);
                return result;
            }
        }

        // ID, RoleID, DisplayName, Password — в DbContexts.cs
    }
}

namespace ZalmeTro.Models
{
    public class UserDict
    {
        internal string PasswordEncrypt
        {
            get
            {
                var result = Crypto.Decrypt(Password, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256);
                return result;
            }
        }

        public int ID { get; set; }

        public int RoleID { get; set; }

        public string DisplayName { get; set; }

        public string Password { get; set; }
    }
}

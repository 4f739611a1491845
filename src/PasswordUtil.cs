namespace PelriBex
{
    /// <summary>
    /// Passwords are stored as the lower-case hex MD5 of the plain text (the seed admin's is
    /// md5("admin")).
    /// </summary>
    public class PasswordUtil
    {
        public static string CreateDbPassword(string plainPassword)
        {
            return EncryptionUtil.StringToMD5Hash(plainPassword);
        }

        public static bool ComparePasswords(string dbPassword, string plainPassword)
        {
            return dbPassword == CreateDbPassword(plainPassword);
        }
    }
}

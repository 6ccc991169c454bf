using System;
using System.Security.Cryptography;

namespace Common.Helpers
{
    /// <summary>
    /// Salted PBKDF2 password hashes. Only the hash is stored with the user; a hash reads
    /// "iterations:salt:hash", salt and hash in Base64.
    /// </summary>
    public static class PasswordHash
    {
        private const int SALT_BYTE_SIZE = 24;
        private const int HASH_BYTE_SIZE = 24;
        private const int PBKDF2_ITERATIONS = 1000;

        private const int ITERATION_INDEX = 0;
        private const int SALT_INDEX = 1;
        private const int PBKDF2_INDEX = 2;

        /// <summary>
        /// A new random salt for every call, so one password gives a different hash each time.
        /// </summary>
        public static string CreateHash(string password)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(SALT_BYTE_SIZE);
            byte[] hash = PBKDF2(password, salt, PBKDF2_ITERATIONS, HASH_BYTE_SIZE);
            return PBKDF2_ITERATIONS + ":" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
        }

        /// <summary>
        /// False also when the stored value is empty or not a hash of this form.
        /// </summary>
        public static bool ValidatePassword(string password, string correctHash)
        {
            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(correctHash))
                return false;

            string[] split = correctHash.Split(':');
            int iterations;
            if (split.Length != 3 || !int.TryParse(split[ITERATION_INDEX], out iterations) || iterations <= 0)
                return false;

            try
            {
                byte[] salt = Convert.FromBase64String(split[SALT_INDEX]);
                byte[] hash = Convert.FromBase64String(split[PBKDF2_INDEX]);
                byte[] testHash = PBKDF2(password, salt, iterations, hash.Length);
                return CryptographicOperations.FixedTimeEquals(hash, testHash);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static byte[] PBKDF2(string password, byte[] salt, int iterations, int outputBytes)
        {
            return Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, HashAlgorithmName.SHA1, outputBytes);
        }
    }
}

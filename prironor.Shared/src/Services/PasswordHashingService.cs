using System;
using System.Security;
using System.Security.Cryptography;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Salted password hashes for the user table. A hash is stored as
    /// "iterations:salt:hash", salt and hash in Base64, made with PBKDF2 (HMAC-SHA1), so a stored
    /// hash keeps working if the iteration count for new hashes changes.
    /// </summary>
    public static class PasswordHashingService
    {
        private const int SaltBytes = 24;
        private const int HashBytes = 24;
        private const int Iterations = 10000;

        public static string CreateHash(SecureString password)
        {
            var salt = new byte[SaltBytes];

            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(salt);
            }

            byte[] hash = Pbkdf2(SecureStringService.ConvertSecureStringToString(password) ?? string.Empty, salt, Iterations, HashBytes);

            return $"{Iterations}:{Convert.ToBase64String(salt)}:{Convert.ToBase64String(hash)}";
        }

        /// <summary>
        /// False for a stored value that is not in the hash format.
        /// </summary>
        public static bool ValidatePassword(string password, string correctHash)
        {
            string[] parts = (correctHash ?? string.Empty).Split(':');

            if (parts.Length != 3 || !int.TryParse(parts[0], out int iterations))
            {
                return false;
            }

            byte[] salt;
            byte[] expected;

            try
            {
                salt = Convert.FromBase64String(parts[1]);
                expected = Convert.FromBase64String(parts[2]);
            }
            catch (FormatException)
            {
                return false;
            }

            byte[] actual = Pbkdf2(password ?? string.Empty, salt, iterations, expected.Length);

            // Every byte is compared, so the time taken does not tell how much of the hash matched.
            int difference = expected.Length ^ actual.Length;

            for (int i = 0; i < expected.Length && i < actual.Length; i++)
            {
                difference |= expected[i] ^ actual[i];
            }

            return difference == 0;
        }

        private static byte[] Pbkdf2(string password, byte[] salt, int iterations, int outputBytes)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                return pbkdf2.GetBytes(outputBytes);
            }
        }
    }
}

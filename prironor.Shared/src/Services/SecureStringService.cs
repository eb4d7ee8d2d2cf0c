using System.Security;
using CommonHelpers = prironor.Common.Helpers;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Converts between plain and secure strings (through prironor.Common's Helpers) and compares
    /// secure strings.
    /// </summary>
    public static class SecureStringService
    {
        private static readonly CommonHelpers Converter = new CommonHelpers();

        /// <summary>
        /// Null stays null.
        /// </summary>
        public static SecureString ConvertToSecureString(this string value)
        {
            return Converter.ConvertToSecureString(value);
        }

        /// <summary>
        /// Null stays null.
        /// </summary>
        public static string ConvertSecureStringToString(SecureString value)
        {
            return Converter.ConvertSecureStringToString(value);
        }

        /// <summary>
        /// True when both hold the same characters, or both are null.
        /// </summary>
        public static bool IsEqualTo(SecureString first, SecureString second)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }

            return first.Length == second.Length
                   && string.Equals(ConvertSecureStringToString(first), ConvertSecureStringToString(second), System.StringComparison.Ordinal);
        }

        public static bool IsEmpty(SecureString value)
        {
            return value == null || value.Length == 0;
        }
    }
}

using System.Linq;
using System.Text.RegularExpressions;

namespace prironor.Shared.Helpers {
    public static class RegExHelpers {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s""<>,;]+@[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?(?:\.[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?)+$", RegexOptions.Compiled);

        /// <summary>
        /// One address: a local part, an @ and a domain with at least one dot.
        /// </summary>
        public static bool IsValidEmail(string email) {
            return !string.IsNullOrWhiteSpace(email) && EmailPattern.IsMatch(email.Trim());
        }

        /// <summary>
        /// Splits the text at each whole-word occurrence of separator, ignoring case and the
        /// spacing around it.
        /// </summary>
        public static string[] SplitStringToArray(string text, string separator) {
            string pattern = @"\s*\b" + string.Join(@"\s+", separator.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Select(Regex.Escape)) + @"\b\s*";

            return Regex.Split(text, pattern, RegexOptions.IgnoreCase);
        }

        public static bool IsOnlyNumbers(string text) {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[0-9]+$");
        }

        /// <summary>
        /// True for names that start with digits followed by an e, such as "1e5", which the
        /// database server could read as a number.
        /// </summary>
        public static bool IsStartsWithNumberPlusE(string text) {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[0-9]+e", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Only letters, digits, $ and _ are allowed in a database name.
        /// </summary>
        public static bool IsValidDatabaseNameCharacters(string text) {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[0-9A-Za-z$_]+$");
        }
    }
}

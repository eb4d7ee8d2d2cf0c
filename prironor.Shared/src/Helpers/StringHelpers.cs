using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace prironor.Shared.Helpers {
    public static class StringHelpers {
        /// <summary>
        /// The text from startIndex up to (not including) endIndex; an endIndex of 0 or less, or
        /// past the end, means to the end of the text.
        /// </summary>
        public static string GetStringBetween(string text, int startIndex, int endIndex) {
            if (string.IsNullOrEmpty(text) || startIndex >= text.Length) {
                return string.Empty;
            }

            startIndex = Math.Max(0, startIndex);

            if (endIndex <= 0 || endIndex > text.Length) {
                endIndex = text.Length;
            }

            return endIndex <= startIndex ? string.Empty : text.Substring(startIndex, endIndex - startIndex);
        }

        /// <summary>
        /// Keeps only the characters that appear in allowedCharacters; null gives an empty string.
        /// </summary>
        public static string StripToOnly(string text, string allowedCharacters) {
            return new string((text ?? string.Empty).Where(allowedCharacters.Contains).ToArray());
        }

        public static string StripToNumbersOnly(string text) {
            return StripToOnly(text, "0123456789");
        }

        /// <summary>
        /// The width a text box needs to show maxLength characters in the font, never more than
        /// maximumWidth.
        /// </summary>
        public static int GetFieldWidthForStringLength(int maxLength, Font font, int maximumWidth) {
            // An average-width letter stands for every character; the margin covers the border.
            int needed = TextRenderer.MeasureText(new string('x', Math.Max(1, maxLength)), font).Width + 12;

            return Math.Min(needed, maximumWidth);
        }

        /// <summary>
        /// Ten random letters and digits, leaving out those easily mistaken for each other (0/O,
        /// 1/l/I).
        /// </summary>
        public static string GenerateRandomPassword() {
            const string characters = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var bytes = new byte[10];

            using (var random = new RNGCryptoServiceProvider()) {
                random.GetBytes(bytes);
            }

            var password = new StringBuilder();

            foreach (byte b in bytes) {
                password.Append(characters[b % characters.Length]);
            }

            return password.ToString();
        }

        /// <summary>
        /// The English ordinal suffix of a day of the month: "st" for 1 and 21, "th" for 11.
        /// </summary>
        public static string GetDaySuffix(int day) {
            if (day % 100 >= 11 && day % 100 <= 13) {
                return "th";
            }

            switch (day % 10) {
                case 1:
                    return "st";
                case 2:
                    return "nd";
                case 3:
                    return "rd";
                default:
                    return "th";
            }
        }
    }
}

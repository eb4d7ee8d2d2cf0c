using System;
using System.Globalization;

namespace prironor.Shared.Extensions
{
    /// <summary>
    /// Date formats for SQL statements and for display.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date as the database expects it in a statement or parameter, such as 2024-03-01.
        /// </summary>
        public static string ToSqlDateString(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null when there is no date.
        /// </summary>
        public static string ToSqlDateString(this DateTime? date)
        {
            return date?.ToSqlDateString();
        }

        /// <summary>
        /// The date and time as the database expects them, such as 2024-03-01 14:05:00.
        /// </summary>
        public static string ToSqlDateTimeString(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The short date followed by the short time of the current culture.
        /// </summary>
        public static string ToShortDateTimeString(this DateTime date)
        {
            return date.ToShortDateString() + " " + date.ToShortTimeString();
        }

        /// <summary>
        /// Whole years from the date to today; a birthday later this year is not yet counted.
        /// </summary>
        public static int Age(this DateTime birthDate)
        {
            DateTime today = DateTime.Today;
            int age = today.Year - birthDate.Year;

            if (birthDate.Date > today.AddYears(-age))
            {
                age--;
            }

            return age;
        }
    }
}

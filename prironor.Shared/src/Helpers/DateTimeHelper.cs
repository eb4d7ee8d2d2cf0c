/*
 * Turns nullable date and time parts, and date or date-time text, into DateTime values, and
 * reports whether the current culture reads short dates day-first. Parsing tries the current
 * culture first, then fixed invariant patterns, and returns the NoDate sentinel instead of
 * throwing.
 */
namespace prironor.Shared.Helpers {
    using System;
    using System.Globalization;
    using Shared;

    public static class DateTimeHelper {
        public static DateTime? GetCombinedDateTimeFromComponents(DateTime? datePart, DateTime? timePart)
        {
            DateTime? dt = null;

            if (datePart.HasValue)
            {
                // Keeps only the calendar date of datePart and only the clock time of timePart.
                // For example, a date part at 09:00 with a time part at 14:30 gives that day at
                // 14:30. A null date part gives null even when a time part is supplied.
                dt = timePart.HasValue
                    ? datePart.Value.Date + timePart.Value.TimeOfDay
                    : datePart.Value.Date;
            }

            return dt;
        }

        public static string GetShortDateFormat()
        {
            // Parses a fixed sample under the current culture. A day of 1 means the first number
            // was read as the day (DMY), and 12 means month-first. Any other outcome also yields
            // MDY.
            var day = DateTime.Parse("1/12/2020").Day;

            switch (day)
            {
                case 1:
                    return "DMY";
                case 12:
                    return "MDY";
            }

            return "MDY";
        }

        /// <summary>
        /// Clear shares None's underlying value, so the two compare equal and cannot both be labels
        /// in one switch.
        /// </summary>
        public enum DateTarget {
            Start,
            End,
            None,

            // Other names the callers use for the members above.
            Clear = None,
        }

        /// <summary>
        /// Equals DateTime.MinValue. The parse methods return it for empty or unreadable input.
        /// </summary>
        public static DateTime NoDate => new DateTime(1, 1, 1, 0, 0, 0);

        // Converts a date string to a date using the current local culture
        public static DateTime ConvertDateString(string stringDate, DateTime defaultDate) {
            if (string.IsNullOrEmpty(stringDate)) {
                return defaultDate;
            }
            // Only empty input gets defaultDate. Non-empty text that fails every pattern still
            // comes back as NoDate.
            return ConvertDateString(stringDate);
        }

        // Converts a date string to a date using the current local culture
        public static DateTime ConvertDateString(this string stringDate) {
            if (string.IsNullOrEmpty(stringDate)) {
                return NoDate;
            }

            DateTime dateResult;
            if (DateTime.TryParse(stringDate, out dateResult)) {
                return dateResult;
            }
            
            const DateTimeStyles styles = DateTimeStyles.None;

            // Reached only if the culture parse fails. Month-first is tried before day-first, so
            // text valid both ways is read month-first, and a first number above 12 falls through
            // to the day-first pattern.
            if (DateTime.TryParseExact(stringDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, styles, out dateResult)) {
                return dateResult;
            }

            if (DateTime.TryParseExact(stringDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, styles, out dateResult)) {
                return dateResult;
            }

            if (DateTime.TryParseExact(stringDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, styles, out dateResult)) {
                return dateResult;
            }

            return NoDate;
        }

        // Converts a datetime string to a date time using the current local culture
        public static DateTime ConvertDateTimeString(string stringDateTime) {
            if (string.IsNullOrEmpty(stringDateTime)) {
                return NoDate;
            }

            DateTime dateTimeResult;
            if (DateTime.TryParse(stringDateTime, out dateTimeResult)) {
                return dateTimeResult;
            }

            const DateTimeStyles styles = DateTimeStyles.None;

            // The first fallback uses a 12-hour clock with an AM/PM designator, and the other two
            // use a 24-hour clock. All three require seconds.
            if (DateTime.TryParseExact(stringDateTime, "MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, styles, out dateTimeResult)) {
                return dateTimeResult;
            }

            if (DateTime.TryParseExact(stringDateTime, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, styles, out dateTimeResult)) {
                return dateTimeResult;
            }

            if (DateTime.TryParseExact(stringDateTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, styles, out dateTimeResult)) {
                return dateTimeResult;
            }

            return NoDate;
        }
    }
}

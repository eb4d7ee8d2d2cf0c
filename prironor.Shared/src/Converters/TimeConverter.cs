/*
 * Formats durations as text: a count of seconds as an uptime line, and fractional hours as hours
 * and minutes.
 */
using System;
using System.Text;

namespace prironor.Shared.Converters {

    public static class TimeConverter {

        public static string SecondsToUptime(int seconds) {
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            int days = t.Days;
            int hours = t.Hours;
            int minutes = t.Minutes;
            int secondsInt = t.Seconds;

            // Days appear only when positive, but hours, minutes and seconds always appear; the
            // plural s is added only above one, so zero reads "0 hr". For example 90061 seconds
            // gives "Uptime: 1 day 1 hr 1 min 1 sec " with a trailing space.
            StringBuilder upTime = new StringBuilder("Uptime: ");
            if (days > 0) {
                upTime.Append(string.Format("{0} day{1} ", days, (days > 1 ? "s" : "")));
            }
            upTime.Append(string.Format("{0} hr{1} ", hours, (hours > 1 ? "s" : "")));
            upTime.Append(string.Format("{0} min{1} ", minutes, (minutes > 1 ? "s" : "")));
            upTime.Append(string.Format("{0} sec{1} ", secondsInt, (secondsInt > 1 ? "s" : "")));

            return upTime.ToString();
        }

        public static string HoursToHoursMinutes(double? hours) {
            if (hours == null) {
                return "0:00";
            }
            // Fractional hours are rounded to whole minutes, so 1.0833 gives "1:05". The total hours
            // are used, so whole days count towards the hours. For example, 25.5 hours gives "25:30".
            TimeSpan t = TimeSpan.FromMinutes(Math.Round(hours.Value * 60, MidpointRounding.AwayFromZero));
            int hr = (int)t.TotalHours;
            string min = t.Minutes.ToString();

            // Minutes are padded to two digits, so 5 minutes gives "05".
            if (min.Length == 1) {
                min = "0" + min;
            }

            return hr + ":" + min;
        }
    }
}

/*
 * Formats an option month number for display: a Chinese UI gets the original text plus a month
 * suffix, and any other language gets a short English name from EnMonthNames.
 */
using System.Collections.Generic;
using Prironor.Common.Utilities;

namespace Prironor.Common.Converters
{
    /// <summary>
    /// 期权月份静态类。
    /// </summary>
    public static class MonthConverter
    {
        /// <summary>
        /// 数据先转回int型
        /// </summary>
        public static string GetByNumMonth(string strMonth)
        {
            int month = 0;
            // Leading zeros are stripped first, so "03" parses as 3, while "0" or "00" become
            // empty, fail to parse and are returned unchanged.
            if (int.TryParse(strMonth.TrimStart('0'), out  month))
            {
                //映射为Month数组的下标
                int index = (month - 1) % 12;
                //根据语言环境显示对应的月份
                if (LangManager.IsChineseLang())
                {
                    // Uses the untrimmed input, so "03" shows as "03月".
                    return string.Format("{0}月", strMonth);
                }

                // Months past 12 wrap around: 13 gives index 0 and "Jan".
                return MonthConverter.EnMonthNames[index];
            }

            return strMonth;
        }

        public static List<string> EnMonthNames = new List<string>() { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sept", "Oct", "Nov", "Dec" };

    }
}

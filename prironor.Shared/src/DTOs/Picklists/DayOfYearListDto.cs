/*
 * Describes one day of the year for a cached picklist read through sp_LST_GetDayOfYearList. It
 * holds the day number as the key, month name, abbreviation and number, and day text and number.
 * Two computed strings join the month and day for display. The interface properties expose the day
 * number and the full display string, and they offer no default.
 */
using prironor.Shared.Attributes;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetDayOfYearList")]
    public class DayOfYearListDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
    {
        #region fields

        private short _dayOfYear;
        private string _monthName;
        private string _monthNameAbbr;
        private string _monthText;
        private short _monthOfYear;
        private string _dayText;
        private short _dayOfMonth;

        #endregion

        #region props
        /// <summary>
        /// Every mapped property is Browsable(false); the key is day_of_year, and the visible text
        /// comes from the computed properties below.
        /// </summary>
        [DbColumn("day_of_year", IsKey = true)]
        [Browsable(false)]
        public short DayOfYear
        {
            get => _dayOfYear;
            set => SetValue(ref _dayOfYear, value);
        }

        [DbColumn("month_name")]
        [Browsable(false)]
        public string MonthName
        {
            get => _monthName;
            set => SetValue(ref _monthName, value);
        }

        [DbColumn("month_name_abbr")]
        [Browsable(false)]
        public string MonthNameAbbr
        {
            get => _monthNameAbbr;
            set => SetValue(ref _monthNameAbbr, value);
        }

        [DbColumn("month_text")]
        [Browsable(false)]
        public string MonthText
        {
            get => _monthText;
            set => SetValue(ref _monthText, value);
        }

        [DbColumn("month_of_year")]
        [Browsable(false)]
        public short MonthOfYear
        {
            get => _monthOfYear;
            set => SetValue(ref _monthOfYear, value);
        }

        [DbColumn("day_text")]
        [Browsable(false)]
        public string DayText
        {
            get => _dayText;
            set => SetValue(ref _dayText, value);
        }

        [DbColumn("day_of_month")]
        [Browsable(false)]
        public short DayOfMonth
        {
            get => _dayOfMonth;
            set => SetValue(ref _dayOfMonth, value);
        }

        /// <summary>
        /// Neither computed property has a DbColumn. A MonthName of March and a DayText of 5 give
        /// March 5, and the abbreviated form uses MonthNameAbbr the same way.
        /// </summary>
        public string MonthDayDisplay => $"{MonthName} {DayText}";

        public string MonthDayDisplayAbbr => $"{MonthNameAbbr} {DayText}";
        #endregion

        #region interfaceprops
        /// <summary>
        /// The display setter discards its value, and IsDefaultProperty always reads false and
        /// ignores writes, so no entry is marked default through the interface.
        /// </summary>
        public string DisplayValueProperty { get => MonthDayDisplay; set { } }
        /// <summary>
        /// The int from the interface is cast to short, which in the default unchecked context
        /// wraps values outside that range; for example, 65536 becomes 0.
        /// </summary>
        public int DataValueProperty { get => DayOfYear; set => DayOfYear = (short)value; }
        public bool IsDefaultProperty { get => false; set { } }
        #endregion

        #region methods
        #endregion

    }
}

/*
 * Holds one status interest row, read by sp_LST_GetStatusInterests and written by
 * sp_LST_ModifyStatusInterest, in a collection marked not cachable. Each mapped property stores
 * its value through SetValue. The name columns for status, compounding period and accrual month
 * are marked IgnoreOnUpdate, while their id or number counterparts are hidden from the grid. Two
 * read-only text properties build grid text from other fields: AccrualOnText from the compounding
 * period id, accrual day and month name, and LastPostedDateDisplayText from the nullable
 * last-posted date, whose setter raises a change notice for it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetStatusInterests")]
    [StoredProcedureUpdate("sp_LST_ModifyStatusInterest")]
    [CachableCollection(false)]
    public class StatusInterestListDto : DtoBase, ISystemListRecordDto
    {
        private string _statusName;
        [DbColumn("statusname", IgnoreOnUpdate = true)]
        [DisplayName("Status Name")]
        [GridColumnSort(1)]
        [GridColumnWidth(100)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value); }
        }

        /// <summary>
        /// Shown in the grid with a three-decimal editor that allows zero.
        /// </summary>
        private decimal _annualPercentageRate;
        [DbColumn("annual_percent")]
        [DisplayName("APR")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditor3DecimalAllowZero)]
        public decimal AnnualPercentageRate
        {
            get { return _annualPercentageRate; }
            set { SetValue(ref _annualPercentageRate, value); }
        }

        private string _compoundingPeriodName;
        [DbColumn("compounding_period_name", IgnoreOnUpdate = true)]
        [DisplayName("Period")]
        [GridColumnWidth(80)]
        public string CompoundingPeriodName
        {
            get { return _compoundingPeriodName; }
            set { SetValue(ref _compoundingPeriodName, value); }
        }

        /// <summary>
        /// Has no backing field or setter and is rebuilt on every read. With CompoundingPeriodId 1
        /// it returns "(All)". With 2 and AccrualDay 15 it returns "15" followed by
        /// GetDaySuffix(15). With 3 it adds a space and AccrualMonthName after that. Any other id,
        /// including 0, gives an empty string.
        /// </summary>
        [DisplayName("Accrual Day")]
        [GridColumnWidth(80)]
        public string AccrualOnText
        {
            get
            {
                switch (CompoundingPeriodId)
                {
                    case 1: return "(All)";
                    case 2: return string.Format("{0}{1}", AccrualDay, DaySuffix);
                    case 3: return string.Format("{0}{1} {2}", AccrualDay, DaySuffix, AccrualMonthName);
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// Mapped from current_thru and shown as a date in the Last Check column; unlike the
        /// last-posted date, it is not nullable.
        /// </summary>
        private DateTime _lastCheckDate;
        [DbColumn("current_thru")]
        [DisplayName("Last Check")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorDate)]
        public DateTime LastCheckDate
        {
            get { return _lastCheckDate; }
            set { SetValue(ref _lastCheckDate, value); }
        }

        /// <summary>
        /// Computed text rather than a column: an empty string when LastPostedDate is null,
        /// otherwise that date's short form in the current culture.
        /// </summary>
        [DisplayName("Last Post")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorDate)]
        public string LastPostedDateDisplayText
        {
            get { return LastPostedDate == null ? "" : LastPostedDate.Value.ToShortDateString(); }
        }

        private string _postingTypeName;
        [DbColumn("posting_type_name")]
        [DisplayName("Posting Type")]
        [GridColumnWidth(130)]
        public string PostingTypeName
        {
            get { return _postingTypeName; }
            set { SetValue(ref _postingTypeName, value); }
        }

        private int _statusInterestId;
        [DbColumn("id", IsKey = true)]
        public int StatusInterestId
        {
            get { return _statusInterestId; }
            set { SetValue(ref _statusInterestId, value); }
        }

        private int _statusId;
        [DbColumn("status_id")]
        [Browsable(false)]
        public int StatusId
        {
            get { return _statusId; }
            set { SetValue(ref _statusId, value); }
        }

        /// <summary>
        /// Hidden from the grid, but it selects the branch in AccrualOnText, so any value other
        /// than 1, 2 or 3 leaves the Accrual Day column blank.
        /// </summary>
        private int _compoundingPeriodId;
        [DbColumn("compounding_period_id")]
        [Browsable(false)]
        public int CompoundingPeriodId
        {
            get { return _compoundingPeriodId; }
            set { SetValue(ref _compoundingPeriodId, value); }
        }

        /// <summary>
        /// Recomputed on each read from AccrualDay; only AccrualOnText uses it.
        /// </summary>
        private string DaySuffix { get { return StringHelpers.GetDaySuffix(AccrualDay); } }

        private int _accrualDay;
        [DbColumn("accrual_day")]
        [Browsable(false)]
        public int AccrualDay
        {
            get { return _accrualDay; }
            set { SetValue(ref _accrualDay, value); }
        }

        private int _accrualMonth;
        [DbColumn("accrual_month")]
        [Browsable(false)]
        public int AccrualMonth
        {
            get { return _accrualMonth; }
            set { SetValue(ref _accrualMonth, value); }
        }

        private string _accrualMonthName;
        [DbColumn("accrual_month_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string AccrualMonthName
        {
            get { return _accrualMonthName; }
            set { SetValue(ref _accrualMonthName, value); }
        }

        private DateTime? _lastPostedDate;
        [DbColumn("last_posted")]
        public DateTime? LastPostedDate
        {
            get { return _lastPostedDate; }
            set
            {
                // LastPostedDateDisplayText has no setter of its own, so its change notice is
                // raised here after the value is stored, letting listeners learn that the derived
                // text changed too.
                SetValue(ref _lastPostedDate, value);
                RaisePropertyChanged("LastPostedDateDisplayText");
            }
        }

        private decimal _minimumAmount;
        [DbColumn("min_amount")]
        [Browsable(false)]
        public decimal MinimumAmount
        {
            get { return _minimumAmount; }
            set { SetValue(ref _minimumAmount, value); }
        }

        private int _postingTypeId;
        [DbColumn("posting_type_id")]
        [Browsable(false)]
        public int PostingTypeId
        {
            get { return _postingTypeId; }
            set { SetValue(ref _postingTypeId, value); }
        }

        private string _comment;
        [DbColumn("post_comment")]
        [Browsable(false)]
        [MaxLength(200)]
        public string Comment
        {
            get { return _comment; }
            set { SetValue(ref _comment, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return StatusName; } set { StatusName = value; } }
        public int DataValueProperty { get { return StatusInterestId; } set { StatusInterestId = value; } }
        /// <summary>
        /// Not tied to any column; it holds whatever the caller sets.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion

    }
}

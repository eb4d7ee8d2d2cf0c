/*
 * Computes membership dues for a status chosen from the caller's list. The result is the yearly
 * amount, a prorate adjustment of zero or less for the part of the fiscal year already past, and
 * an optional application fee. OnInitialize loads the prorate types, months, fee and fiscal year
 * start, then sets the defaults with the status last, so the status's own prorate settings win.
 * Every criteria setter calls ClearResults, so any result shown comes from the criteria in force
 * when Calculate last ran. Use and Copy are enabled by the same flag.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// Works out the dues for a status: the yearly amount, prorated over what is left of the fiscal
    /// year by day or by month, plus the application fee when chosen.
    /// </summary>
    public class DuesCalculatorViewModel : MtViewModelBase
    {
        #region Fields

        /// <summary>
        /// Inputs from the caller: the status list, the current status, the posting date and
        /// whether the Use button shows. This class only reads it.
        /// </summary>
        private readonly DuesCalculatorDto _calculatorData;

        private BindingList<StatusCodeListDto> _statusCodeList;
        private StatusCodeListDto _selectedStatus;
        private BindingList<DuesProrateTypeDto> _prorateTypeList;
        private DuesProrateTypeDto _selectedProrateType;
        private BindingList<MonthListDto> _effectiveMonthList;
        private MonthListDto _selectedEffectiveMonth;
        private DateTime _effectiveDate;
        private decimal _yearlyDuesAmount;
        private decimal _appFee;
        private bool _isUseApplicationFeeSelected;
        private string _customProrateAmountText;
        private decimal _resultAppFee;
        private decimal _resultMembershipFee;
        private decimal _resultProrateFee;
        private decimal _resultTotalDue;
        /// <summary>
        /// True from a Calculate until the next criteria change. It drives IsUseEnabled and
        /// IsCopyEnabled.
        /// </summary>
        private bool _isResultAvailable;

        #endregion

        #region Constructors

        public DuesCalculatorViewModel(VmServicePkg svcPkg, DuesCalculatorDto calculatorData) : base(svcPkg)
        {
            _calculatorData = calculatorData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// First day of the current fiscal year, from the organization's fiscal year start month.
        /// </summary>
        public DateTime YearBeginDate { get; private set; }

        public bool IsUseButtonAvailable => _calculatorData.IsPasteButtonVisible;

        /// <summary>
        /// Use and Copy are enabled once a calculation has produced a result.
        /// </summary>
        public bool IsUseEnabled => _isResultAvailable;
        public bool IsCopyEnabled => _isResultAvailable;

        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get => _statusCodeList;
            set => SetValue(ref _statusCodeList, value);
        }

        /// <summary>
        /// Choosing a status brings in its yearly dues and its proration settings.
        /// </summary>
        public StatusCodeListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                if (!SetValue(ref _selectedStatus, value) || value == null) return;

                // Setting the yearly amount already clears results when the amount changes. The
                // ClearResults at the end covers a status whose amount and prorate type equal the
                // previous ones.
                YearlyDuesAmount = value.YearlyDues;
                CustomProrateAmountText = $"Custom Prorate Amount: {value.CustomProrateAmount:N2}";

                // A status that does not prorate forces DoNotProrate. If the wanted type is not in
                // the list, or the list is null, the current prorate type stays.
                var prorateType = value.IsProrateDues
                    ? ProrateTypeList?.FirstOrDefault(p => p.ProrateTypeId == value.ProrateTypeId)
                    : ProrateTypeList?.FirstOrDefault(p => p.ProrateTypeId == (int)DuesProrateTypeEnum.DoNotProrate);
                if (prorateType != null)
                {
                    SelectedProrateType = prorateType;
                }

                ClearResults();
            }
        }

        public BindingList<DuesProrateTypeDto> ProrateTypeList
        {
            get => _prorateTypeList;
            set => SetValue(ref _prorateTypeList, value);
        }

        public DuesProrateTypeDto SelectedProrateType
        {
            get => _selectedProrateType;
            set
            {
                // A null type is accepted. ProrateTypeId then falls back to DoNotProrate, so both
                // enabled flags turn false.
                if (!SetValue(ref _selectedProrateType, value)) return;

                // Both enabled flags are derived from the prorate type, so they are announced
                // again here.
                RaisePropertyChanged(nameof(IsEffectiveMonthEnabled));
                RaisePropertyChanged(nameof(IsEffectiveDayEnabled));
                ClearResults();
            }
        }

        public BindingList<MonthListDto> EffectiveMonthList
        {
            get => _effectiveMonthList;
            set => SetValue(ref _effectiveMonthList, value);
        }

        public MonthListDto SelectedEffectiveMonth
        {
            get => _selectedEffectiveMonth;
            set
            {
                if (SetValue(ref _selectedEffectiveMonth, value)) ClearResults();
            }
        }

        public DateTime EffectiveDate
        {
            get => _effectiveDate;
            set
            {
                if (SetValue(ref _effectiveDate, value)) ClearResults();
            }
        }

        /// <summary>
        /// The month is used by monthly proration (monthly or standard), the day by daily
        /// proration.
        /// </summary>
        public bool IsEffectiveMonthEnabled => IsMonthlyProration;
        public bool IsEffectiveDayEnabled => IsDailyProration;

        public decimal YearlyDuesAmount
        {
            get => _yearlyDuesAmount;
            set
            {
                if (SetValue(ref _yearlyDuesAmount, value)) ClearResults();
            }
        }

        public decimal AppFee
        {
            get => _appFee;
            set
            {
                if (SetValue(ref _appFee, value)) ClearResults();
            }
        }

        public bool IsUseApplicationFeeSelected
        {
            get => _isUseApplicationFeeSelected;
            set
            {
                if (SetValue(ref _isUseApplicationFeeSelected, value)) ClearResults();
            }
        }

        public string CustomProrateAmountText
        {
            get => _customProrateAmountText;
            set => SetValue(ref _customProrateAmountText, value);
        }

        public decimal ResultAppFee
        {
            get => _resultAppFee;
            private set => SetValue(ref _resultAppFee, value);
        }

        public decimal ResultMembershipFee
        {
            get => _resultMembershipFee;
            private set => SetValue(ref _resultMembershipFee, value);
        }

        /// <summary>
        /// The proration adjustment: zero or negative, the part of the yearly dues for the fiscal
        /// year already gone.
        /// </summary>
        public decimal ResultProrateFee
        {
            get => _resultProrateFee;
            private set => SetValue(ref _resultProrateFee, value);
        }

        public decimal ResultTotalDue
        {
            get => _resultTotalDue;
            private set => SetValue(ref _resultTotalDue, value);
        }

        private int ProrateTypeId => SelectedProrateType?.ProrateTypeId ?? (int)DuesProrateTypeEnum.DoNotProrate;

        private bool IsDailyProration => ProrateTypeId == (int)DuesProrateTypeEnum.ByDay;

        private bool IsMonthlyProration => ProrateTypeId == (int)DuesProrateTypeEnum.ByMonth
                                           || ProrateTypeId == (int)DuesProrateTypeEnum.Standard;

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // If any load fails, DbError is returned. Whatever loaded before the failure keeps
                // its value, and no defaults are set.
                ProrateTypeList = DataSvc.GetCollection<DuesProrateTypeDto>();
                EffectiveMonthList = DataSvc.GetCollection<MonthListDto>();
                // The fee preference text is parsed leniently, and text that cannot be parsed
                // gives a fee of 0.
                AppFee = ParseAmount(DataSvc.GetPreference(Preference.DuesAppFee).PreferenceValue);
                YearBeginDate = GetFiscalYearBegin(DataSvc.GetPreference(Preference.OrganizationFiscalYear).PreferenceValue,
                    _calculatorData.DatePosted);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Only statuses with a yearly dues amount can be calculated.
            StatusCodeList = new BindingList<StatusCodeListDto>(
                (_calculatorData.StatusCodeList ?? new BindingList<StatusCodeListDto>()).Where(p => p.YearlyDues > 0).ToList());

            // The effective date and the effective month both start from the posting date. The
            // month is null if the list has no entry with that MonthId.
            EffectiveDate = _calculatorData.DatePosted;
            SelectedEffectiveMonth = EffectiveMonthList.FirstOrDefault(p => p.MonthId == _calculatorData.DatePosted.Month);
            // The default prorate type is set before the status, so the status's own prorate
            // settings can overwrite it.
            SelectedProrateType = DropDownSvc.GetListDefault(ProrateTypeList);
            // Falls back to the first listed status when the current one is missing or was
            // filtered out. With an empty list, SelectedStatus stays null and nothing is filled
            // in.
            SelectedStatus = StatusCodeList.FirstOrDefault(p => p.StatusId == _calculatorData.CurrentStatus?.StatusId)
                             ?? StatusCodeList.FirstOrDefault();

            return new Ok();
        }

        /// <summary>
        /// Fills the results from the current criteria.
        /// </summary>
        public void Calculate()
        {
            var yearlyDues = YearlyDuesAmount;
            // A positive custom amount replaces the computed rate. It is used per day in daily
            // proration and per month only for ByMonth, never for Standard.
            var customAmount = SelectedStatus?.CustomProrateAmount ?? 0m;
            var proratedDues = yearlyDues;

            // With no daily or monthly proration, or with monthly proration but no month chosen,
            // proratedDues stays at the full yearly amount and the adjustment is zero.
            if (IsDailyProration)
            {
                // yearEnd is the first day of the next fiscal year, so totalDays is 365 or 366.
                var yearEnd = YearBeginDate.AddYears(1);
                var totalDays = (yearEnd - YearBeginDate).Days;
                // Counts the days from the effective date to year end, clamped to the range 0 to
                // totalDays. A date before the year began counts the whole year, and a date after
                // it ends counts nothing. Example: in a 365-day year, dues of 1000.00 with 100
                // days left give 1000/365*100, which rounds to 273.97.
                var remainingDays = Math.Max(0, Math.Min(totalDays, (yearEnd - EffectiveDate.Date).Days));
                var dailyRate = customAmount > 0 ? customAmount : yearlyDues / totalDays;
                proratedDues = dailyRate * remainingDays;
            }
            else if (IsMonthlyProration && SelectedEffectiveMonth != null)
            {
                // Months already gone since the fiscal year started, 0 to 11.
                var monthsGone = (SelectedEffectiveMonth.MonthId - YearBeginDate.Month + 12) % 12;
                // Example: with a fiscal year starting in month 7 and effective month 3, (3 - 7 +
                // 12) % 12 = 8 months are gone and 4 remain. Dues of 1200.00 at 100.00 a month
                // give 400.00.
                var monthlyRate = customAmount > 0 && ProrateTypeId == (int)DuesProrateTypeEnum.ByMonth
                    ? customAmount
                    : yearlyDues / 12;
                proratedDues = monthlyRate * (12 - monthsGone);
            }

            // Capped at the yearly amount, so a high custom rate cannot charge more than a full
            // year. For example, 150.00 a month for 12 months would be 1800.00, which is cut to
            // 1200.00. The result is then rounded to cents, with halves rounded away from zero.
            proratedDues = Math.Round(Math.Min(proratedDues, yearlyDues), 2, MidpointRounding.AwayFromZero);

            ResultMembershipFee = yearlyDues;
            // Zero or negative because of the cap. In the monthly example it is 400.00 - 1200.00 =
            // -800.00.
            ResultProrateFee = proratedDues - yearlyDues;
            ResultAppFee = IsUseApplicationFeeSelected ? AppFee : 0m;
            // The membership fee and the prorate fee cancel to proratedDues, so the total is the
            // prorated dues plus the application fee.
            ResultTotalDue = ResultMembershipFee + ResultProrateFee + ResultAppFee;

            SetResultAvailable(true);
        }

        private void ClearResults()
        {
            // Skips the resets and notifications when no result is shown, so criteria changes
            // during initialization do no extra work.
            if (!_isResultAvailable) return;

            ResultMembershipFee = 0m;
            ResultProrateFee = 0m;
            ResultAppFee = 0m;
            ResultTotalDue = 0m;
            SetResultAvailable(false);
        }

        private void SetResultAvailable(bool isAvailable)
        {
            _isResultAvailable = isAvailable;
            RaisePropertyChanged(nameof(IsUseEnabled));
            RaisePropertyChanged(nameof(IsCopyEnabled));
        }

        private static decimal ParseAmount(string value)
        {
            // The invariant culture is tried first, then the current culture. Text that neither
            // accepts, including null, yields 0.
            if (decimal.TryParse(value, NumberStyles.Currency, CultureInfo.InvariantCulture, out var amount)) return amount;
            return decimal.TryParse(value, NumberStyles.Currency, CultureInfo.CurrentCulture, out amount) ? amount : 0m;
        }

        /// <summary>
        /// The preference holds the fiscal year's first month (1 to 12, January when unset); the
        /// fiscal year is the one the given date falls in.
        /// </summary>
        private static DateTime GetFiscalYearBegin(string startMonthValue, DateTime date)
        {
            if (!int.TryParse(startMonthValue, out var startMonth) || startMonth < 1 || startMonth > 12)
            {
                startMonth = 1;
            }

            // Example: with start month 7, a date in month 3 gives the first day of month 7 of the
            // year before. A date in month 7 or later gives the first day of month 7 of the same
            // year.
            var year = date.Month >= startMonth ? date.Year : date.Year - 1;
            return new DateTime(year, startMonth, 1);
        }

        #endregion
    }
}

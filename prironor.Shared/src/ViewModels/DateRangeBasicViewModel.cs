/*
 * Holds an operator choice and one or two dates for a date search, turns them into either a single
 * base date or a range string through DateRangeSearchHelper, and sends the result through the
 * messenger under the key in the injected DateRangeDataDto. Setting SelectedOperator, DateEdit1 or
 * DateEdit2 rebuilds and sends, except while LoadData restores stored values. OnInitialize must
 * run first so that OperatorList is filled before LoadData looks operators up in it.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Base;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Shared.ViewModels
{
    public class DateRangeBasicViewModel : MtViewModelBase
    {
        #region Properties 

        /// <summary>
        /// Shared with the caller and updated in place by ReloadData, so its EventMessageKey stays
        /// the one set at construction.
        /// </summary>
        private readonly DateRangeDataDto _rangeData;

        /// <summary>
        /// True while LoadData copies stored values into the properties, so the setters skip
        /// BuildDateRange and restoring does not trigger a rebuild for every field.
        /// </summary>
        private bool _isRepopulatingCriteria;
        /// <summary>
        /// Stops BuildDateRange from running again if a property setter is reached while a build is
        /// already under way.
        /// </summary>
        private bool _isBuildingRange;

        private BindingList<OperatorListDateRangeDto> _operatorList;
        public BindingList<OperatorListDateRangeDto> OperatorList
        {
            get => _operatorList;
            set => SetValue(ref _operatorList, value);
        }

        private OperatorListDateRangeDto _selectedOperator;
        public OperatorListDateRangeDto SelectedOperator
        {
            get => _selectedOperator;
            set
            {
                SetValue(ref _selectedOperator, value);
                // "[a,b]" is the operator for a two-date range. The enabled flag is updated even
                // during repopulation, so the second date's state always follows the operator.
                IsDateRangeEnabled = (SelectedOperator?.OperatorValue == "[a,b]");
                if (_isRepopulatingCriteria) return;
                BuildDateRange();
            }
        }

        private DateTime? _baseDate;

        /// <summary>
        /// Sent only with the "[a,b]" operator; with any other operator SendCurrentValues sends
        /// _baseDate instead.
        /// </summary>
        private string _dateRange;

        private bool _isDateRangeEnabled;
        public bool IsDateRangeEnabled
        {
            get => _isDateRangeEnabled;
            private set => SetValue(ref _isDateRangeEnabled, value);
        }

        private DateTime? _dateEdit1;
        public DateTime? DateEdit1
        {
            get => _dateEdit1;
            set
            {
                SetValue(ref _dateEdit1, value);
                if (_isRepopulatingCriteria) return;
                BuildDateRange();
            }
        }

        private DateTime? _dateEdit2;
        public DateTime? DateEdit2
        {
            get => _dateEdit2;
            set
            {
                SetValue(ref _dateEdit2, value);
                if (_isRepopulatingCriteria) return;
                BuildDateRange();
            }
        }

        #endregion

        public DateRangeBasicViewModel(VmServicePkg svcPkg, DateRangeDataDto rangeData) : base(svcPkg)
        {
            _rangeData = rangeData;
        }

        /// <summary>
        /// Lists and defaults are set up inside the try, so a data-service failure becomes a
        /// DbError result. LoadData runs outside it, so its exceptions, such as a missing message
        /// key, propagate.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                SetupLists();
                SetDefaultSelections();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            LoadData();
            return new Ok();
        }

        /// <summary>
        /// Clearing each date runs BuildDateRange and sends a message, and SetDefaultSelections
        /// then recomputes IsDateRangeEnabled from the default operator, so several messages go
        /// out.
        /// </summary>
        public void ResetRange()
        {
            IsDateRangeEnabled = false;
            DateEdit1 = null;
            DateEdit2 = null;
            SetDefaultSelections();
        }

        /// <summary>
        /// Copies the fields into the existing object instead of replacing it, which keeps the
        /// EventMessageKey used by SendCurrentValues.
        /// </summary>
        public void ReloadData(DateRangeDataDto newData)
        {
            _rangeData.BaseDate = newData.BaseDate;
            _rangeData.DateRange = newData.DateRange;
            _rangeData.Operator = newData.Operator;
            LoadData();
        }

        #region Private methods

        private void SetupLists()
        {
            OperatorList = DataSvc.GetCollection<OperatorListDateRangeDto>();
        }

        private void SetDefaultSelections()
        {
            // Null when there is no list or no default entry. Then IsDateRangeEnabled is false and
            // "=" is the operator that gets sent.
            SelectedOperator = OperatorList?.FirstOrDefault(p => p.IsDefaultProperty);
        }

        private void LoadData()
        {
            DateTime? baseDateValue = null;
            if (_rangeData.BaseDate != null)
            {
                // BaseDate is read through its string form, and a value that fails to parse is
                // treated as absent.
                if (DateTime.TryParse(_rangeData.BaseDate.ToString(), out DateTime baseDateResult))
                {
                    baseDateValue = baseDateResult;
                }
            }

            // A stored range string takes priority over a base date, and if neither is present
            // nothing is restored.
            _isRepopulatingCriteria = true;
            if (!string.IsNullOrEmpty(_rangeData.DateRange))
            {
                _dateRange = _rangeData.DateRange;
                ReloadDateRange();
            }
            else if (baseDateValue != null)
            {
                _baseDate = baseDateValue;
                DateEdit1 = baseDateValue;
                // An operator not found in the list leaves SelectedOperator null. Because the flag
                // is set, this branch sends no message.
                SelectedOperator = OperatorList.FirstOrDefault(p => p.OperatorValue == _rangeData.Operator);
            }
            _isRepopulatingCriteria = false;
        }

        private void BuildDateRange()
        {
            if (_isBuildingRange) return;
            _isBuildingRange = true;

            var rangeEnd = DateEdit2;
            // The second date is used only with "[a,b]". For example, with "=" and both dates set,
            // only DateEdit1 reaches the helper.
            if (string.IsNullOrEmpty(SelectedOperator?.OperatorValue) ||
                SelectedOperator?.OperatorValue != "[a,b]")
            {
                rangeEnd = null;
            }

            var result = DateRangeSearchHelper.BuildDateRange(DateEdit1, rangeEnd);
            // A valid range keeps the range text and clears the base date. Otherwise the helper's
            // start date becomes the base date and the text is cleared.
            if (result.IsValidRange)
            {
                _dateRange = result.DateRange;
                _baseDate = null;
            }
            else
            {
                _dateRange = null;
                _baseDate = result.RangeStartDateOnly;
            }

            SendCurrentValues();
            _isBuildingRange = false;
        }

        private void ReloadDateRange()
        {
            // This runs only while _isRepopulatingCriteria is set, so the setters below do not
            // rebuild, and the single SendCurrentValues at the end reports the restored values.
            var reloadValues = DateRangeSearchHelper.ReloadDateRange(_dateRange);
            if (reloadValues.IsValidRange)
            {
                DateEdit1 = reloadValues.RangeStartDate;
                DateEdit2 = reloadValues.RangeEndDate;
                IsDateRangeEnabled = true;
                SetRangeOperator();
            }
            else
            {
                DateEdit1 = reloadValues.RangeStartDate;
                DateEdit2 = null;
                IsDateRangeEnabled = false;
            }

            SendCurrentValues();
        }

        private void SetRangeOperator()
        {
            SelectedOperator = OperatorList.FirstOrDefault(p => p.OperatorValue == "[a,b]");
        }

        private void SendCurrentValues()
        {
            // Messages are addressed by this key, so a missing key throws rather than sending
            // unaddressed.
            if (string.IsNullOrEmpty(_rangeData.EventMessageKey))
            {
                throw new ArgumentNullException(_rangeData.EventMessageKey, "Key is not defined for date range object.");
            }

            // A null operator is sent as "=". The base date and the range are sent exclusively:
            // "[a,b]" with a non-empty range sends the range and a null base date; anything else
            // sends the base date and a null range.
            var dateRangeOperator = SelectedOperator?.OperatorValue ?? "=";
            var baseDate = _baseDate;
            var dateRange = _dateRange;
            if (dateRangeOperator == "[a,b]" &&
                !string.IsNullOrEmpty(dateRange))
            {
                baseDate = null;
            }
            else
            {
                dateRange = null;
            }

            var message = new DateRangeSearchChangedMessage(dateRangeOperator, baseDate, dateRange);
            prironor.Mvvm.Messenging.Messenger.Default.Send(message, _rangeData.EventMessageKey);
        }

        #endregion
    }
}

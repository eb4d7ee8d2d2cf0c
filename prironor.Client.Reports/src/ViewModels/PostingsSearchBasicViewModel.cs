/*
 * Holds the basic search form for postings: dropdown lists with their selections, plus date,
 * amount and text fields, most of them tagged with a QueryAttribute naming a table and a column.
 * On the first initialize, GetData loads every list from DataSvc, adds an "(Any)" entry to five of
 * them and selects each list's default item. The two operator overrides map a column name to the
 * amount or date operator properties: one converts these into a query operand and the other
 * restores them from one. Date fields go out to a range editor as DateRangeDataDto objects, keyed
 * by per-instance GUIDs, and come back as DateRangeSearchChangedMessage objects.
 */
namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Linq;
    using prironor.Client.Common.Base;
    using prironor.Shared.Attributes;
    using prironor.Shared.DTOs.Database;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Picklists;
    using prironor.Shared.DTOs.Queries;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Helpers;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Messages;
    using prironor.Shared.Results;
    using prironor.Enum;
    using prironor.Shared.Interfaces.Exceptions;

    #endregion

    public class PostingsSearchBasicViewModel : WorkspaceSearchBasicViewModel
    {

        #region "Query Properties"

        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;
        private BindingList<PaymentMethodTypeListDto> _paymentMethodList;
        private PaymentMethodTypeListDto _selectedPaymentMethod;
        private BindingList<ActivityListDto> _activityList;
        private ActivityListDto _selectedActivity;
        private BindingList<GroupNameListDto> _groupList;
        private GroupNameListDto _selectedGroup;
        private BindingList<CheckboxOption2StateListDto> _receiptList;
        private CheckboxOption2StateListDto _selectedReceipt;
        private BindingList<PostingAvailabilityTypeListDto> _availabilityList;
        private PostingAvailabilityTypeListDto _selectedAvailability;
        private BindingList<OperatorListSimpleDto> _amountOperatorList;
        private OperatorListSimpleDto _selectedAmountOperator;
        private string _datePostedOperator;
        private string _dateRecognizedOperator;
        private Nullable<DateTime> _datePosted;
        private string _datePostedRange;
        private Nullable<DateTime> _dateRecognized;
        private string _dateRecognizedRange;
        private string _checkNumber;
        private Nullable<decimal> _amount;
        private string _displayId;
        private string _lastName;

        #endregion

        private bool _initComplete;
        public readonly string DatePostedRangeKey;
        public readonly string DateRecognizedRangeKey;

        public PostingsSearchBasicViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc, ViewDataOpenSearchDto searchViewData) :
            base(svcPkg, QuerySearchTypeEnum.Postings_Search, searchViewData, searchCriteriaSvc)
        {
            // Each instance gets new random keys, so the range data built by
            // GetDatePostedRangeData and GetDateRecognizedRangeData carries an identifier unique
            // to this view model and to that date field.
            this.DatePostedRangeKey = System.Guid.NewGuid().ToString();
            this.DateRecognizedRangeKey = System.Guid.NewGuid().ToString();
        }

        #region "Query Properties"

        public BindingList<PostingTypeListDto> PostingTypeList
        { get { return this._postingTypeList; } set { this.SetValue(ref this._postingTypeList, value); } }

        /// <summary>
        /// The last two attribute arguments are this list's and this selection's property names
        /// written as strings. Renaming either property leaves the strings pointing at the old
        /// name.
        /// </summary>
        [QueryAttribute("postings", "posting_type_id", "PostingTypeId", "PostingTypeList", "SelectedPostingType")]
        public PostingTypeListDto SelectedPostingType { get { return this._selectedPostingType; } set { this.SetValue(ref this._selectedPostingType, value); } }

        public BindingList<PaymentMethodTypeListDto> PaymentMethodList
        { get { return this._paymentMethodList; } set { this.SetValue(ref this._paymentMethodList, value); } }

        [QueryAttribute("postings", "method_id", "PaymentMethodId", "PaymentMethodList", "SelectedPaymentMethod")]
        public PaymentMethodTypeListDto SelectedPaymentMethod { get { return this._selectedPaymentMethod; } set { this.SetValue(ref this._selectedPaymentMethod, value); } }

        public BindingList<ActivityListDto> ActivityList
        { get { return this._activityList; } set { this.SetValue(ref this._activityList, value); } }

        [QueryAttribute("e_activity", "id", "ActivityId", "ActivityList", "SelectedActivity")]
        public ActivityListDto SelectedActivity { get { return this._selectedActivity; } set { this.SetValue(ref this._selectedActivity, value); } }

        public BindingList<GroupNameListDto> GroupList
        { get { return this._groupList; } set { this.SetValue(ref this._groupList, value); } }

        [QueryAttribute("clubs", "id", "GroupId", "GroupList", "SelectedGroup")]
        public GroupNameListDto SelectedGroup { get { return this._selectedGroup; } set { this.SetValue(ref this._selectedGroup, value); } }

        public BindingList<CheckboxOption2StateListDto> ReceiptList
        { get { return this._receiptList; } set { this.SetValue(ref this._receiptList, value); } }

        [QueryAttribute("postings", "print_receipt_ind", "DataValue", "ReceiptList", "SelectedReceipt")]
        public CheckboxOption2StateListDto SelectedReceipt { get { return this._selectedReceipt; } set { this.SetValue(ref this._selectedReceipt, value); } }

        public BindingList<PostingAvailabilityTypeListDto> AvailabilityList
        { get { return this._availabilityList; } set { this.SetValue(ref this._availabilityList, value); } }

        [QueryAttribute("posting_type", "avail_id", "AvailabilityId", "AvailabilityList", "SelectedAvailability")]
        public PostingAvailabilityTypeListDto SelectedAvailability { get { return this._selectedAvailability; } set { this.SetValue(ref this._selectedAvailability, value); } }

        public BindingList<OperatorListSimpleDto> AmountOperatorList
        { get { return this._amountOperatorList; } set { this.SetValue(ref this._amountOperatorList, value); } }

        /// <summary>
        /// Carries no QueryAttribute. CheckConvertBasicOperator reads its OperatorValue as the
        /// operator for the amount column, and CheckReloadBasicOperand restores it.
        /// </summary>
        public OperatorListSimpleDto SelectedAmountOperator { get { return this._selectedAmountOperator; } set { this.SetValue(ref this._selectedAmountOperator, value); } }

        /// <summary>
        /// Operator strings for the two date fields. They are set from range messages or from a
        /// reloaded query, and are applied to both the date column and the range column.
        /// </summary>
        public string DatePostedOperator { get { return this._datePostedOperator; } set { this.SetValue(ref this._datePostedOperator, value); } }

        public string DateRecognizedOperator { get { return this._dateRecognizedOperator; } set { this.SetValue(ref this._dateRecognizedOperator, value); } }

        [QueryAttribute("postings", "date_posted", "DatePosted")]
        public Nullable<DateTime> DatePosted { get { return this._datePosted; } set { this.SetValue(ref this._datePosted, value); } }

        [QueryAttribute("postings", "date_posted_range", "DatePostedRange")]
        public string DatePostedRange { get { return this._datePostedRange; } set { this.SetValue(ref this._datePostedRange, value); } }

        [QueryAttribute("postings", "date_recognized", "DateRecognized")]
        public Nullable<DateTime> DateRecognized { get { return this._dateRecognized; } set { this.SetValue(ref this._dateRecognized, value); } }

        [QueryAttribute("postings", "date_recognized_range", "DateRecognizedRange")]
        public string DateRecognizedRange { get { return this._dateRecognizedRange; } set { this.SetValue(ref this._dateRecognizedRange, value); } }

        [QueryAttribute("postings", "check_number", "CheckNumber")]
        public string CheckNumber { get { return this._checkNumber; } set { this.SetValue(ref this._checkNumber, value); } }

        [QueryAttribute("postings", "amount", "Amount")]
        public Nullable<decimal> Amount { get { return this._amount; } set { this.SetValue(ref this._amount, value); } }

        [QueryAttribute("members", "display_id", "DisplayId")]
        public string DisplayId { get { return this._displayId; } set { this.SetValue(ref this._displayId, value); } }

        [QueryAttribute("members", "lname", "LastName")]
        public string LastName { get { return this._lastName; } set { this.SetValue(ref this._lastName, value); } }


        #endregion

        /// <summary>
        /// Set only after GetData succeeds, so a failed load is tried again on the next initialize.
        /// Once it is set, later initializes keep the user's current selections.
        /// </summary>
        public bool InitComplete
        { get { return this._initComplete; } set { this.SetValue(ref this._initComplete, value); } }

        #region IViewModel methods

        protected override IResult OnInitialize(object[] args)
        {
            if (!this.InitComplete)
            {
                var result = this.GetData();
                if (result.IsError)
                    return result;
                this.InitComplete = true;
            }

            return new Ok();
        }

        /// <summary>
        /// First throws when a list has no item flagged IsDefaultProperty, and GetData turns that
        /// into a DbError. The last three lists use FirstOrDefault and leave the selection null
        /// instead.
        /// </summary>
        protected override void SetDefaultSelections()
        {
            this.SelectedPostingType = this.PostingTypeList.First(p => p.IsDefaultProperty);
            this.SelectedPaymentMethod = this.PaymentMethodList.First(p => p.IsDefaultProperty);
            this.SelectedActivity = this.ActivityList.First(p => p.IsDefaultProperty);
            this.SelectedGroup = this.GroupList.First(p => p.IsDefaultProperty);
            this.SelectedAvailability = this.AvailabilityList.FirstOrDefault(p => p.IsDefaultProperty);
            this.SelectedReceipt = this.ReceiptList.FirstOrDefault(p => p.IsDefaultProperty);
            this.SelectedAmountOperator = this.AmountOperatorList.FirstOrDefault(p => p.IsDefaultProperty);
        }

        #region Reset Methods

        /// <summary>
        /// Clears amount, display id, check number and last name, then restores the list defaults.
        /// Date values, ranges and date operators are left as they are.
        /// </summary>
        public override void ResetQuery()
        {
            this.Amount = null;
            this.DisplayId = null;
            this.CheckNumber = null;
            this.DisplayId = null;
            this.LastName = null;
            this.SetDefaultSelections();
        }

        #endregion

        #region Search Methods

        /// <summary>
        /// Lower-cases the column name before matching, so DATE_POSTED_RANGE uses
        /// DatePostedOperator. For amount, the operand changes only when an operator is selected.
        /// For the date columns it is replaced even when the stored operator is null. Other columns
        /// keep the operand passed in.
        /// </summary>
        protected override void CheckConvertBasicOperator(ref string currentOperand, ColumnDetailDto columnDto)
        {
            switch (columnDto.ColumnName.ToLowerInvariant())
            {
                case "amount":
                    if (this.SelectedAmountOperator != null)
                        currentOperand = this.SelectedAmountOperator.OperatorValue;
                    break;
                case "date_posted":
                case "date_posted_range":
                    currentOperand = this.DatePostedOperator;
                    break;
                case "date_recognized":
                case "date_recognized_range":
                    currentOperand = this.DateRecognizedOperator;
                    break;
            }
        }

        /// <summary>
        /// The reverse of CheckConvertBasicOperator. An amount operand selects the list entry whose
        /// OperatorValue equals it exactly; with no match, the current selection stays. Date
        /// operands are stored as given, and other columns are ignored.
        /// </summary>
        protected override void CheckReloadBasicOperand(ColumnDetailDto columnDto, string operand)
        {
            switch (columnDto.ColumnName.ToLowerInvariant())
            {
                case "amount":
                    var amountOperator = this.AmountOperatorList.FirstOrDefault(p => p.OperatorValue == operand);
                    if (amountOperator != null)
                        this.SelectedAmountOperator = amountOperator;
                    break;
                case "date_posted":
                case "date_posted_range":
                    this.DatePostedOperator = operand;
                    break;
                case "date_recognized":
                case "date_recognized_range":
                    this.DateRecognizedOperator = operand;
                    break;
            }
        }

        #region Range Methods

        /// <summary>
        /// Packs the posted-date state for a range editor under DatePostedRangeKey. Any non-empty
        /// range string makes the operator the fixed text "Within Range ([a,b])"; otherwise the
        /// stored operator is used. For example, with DatePostedRange null, the result carries
        /// DatePostedOperator and BaseDate set to DatePosted.
        /// </summary>
        public DateRangeDataDto GetDatePostedRangeData()
        {
            return new DateRangeDataDto(this.DatePostedRangeKey)
            {
                BaseDate = this.DatePosted,
                DateRange = this.DatePostedRange,
                Operator = string.IsNullOrEmpty(this.DatePostedRange) ? this.DatePostedOperator : "Within Range ([a,b])"
            };
        }
        /// <summary>
        /// Same as GetDatePostedRangeData, but for the recognized date and keyed by
        /// DateRecognizedRangeKey.
        /// </summary>
        public DateRangeDataDto GetDateRecognizedRangeData()
        {
            return new DateRangeDataDto(this.DateRecognizedRangeKey)
            {
                BaseDate = this.DateRecognized,
                DateRange = this.DateRecognizedRange,
                Operator = string.IsNullOrEmpty(this.DateRecognizedRange) ? this.DateRecognizedOperator : "Within Range ([a,b])"
            };
        }

        /// <summary>
        /// Takes date, range and operator from the same message, so the three posted-date values
        /// always describe one change and feed back into GetDatePostedRangeData.
        /// </summary>
        public void ProcessDatePostedRangeChanged(DateRangeSearchChangedMessage msg)
        {
            this.DatePosted = msg.BaseDate;
            this.DatePostedRange = msg.DateRange;
            this.DatePostedOperator = msg.Operator;
        }
        /// <summary>
        /// Mirrors ProcessDatePostedRangeChanged for the recognized-date fields.
        /// </summary>
        public void ProcessDateRecognizedRangeChanged(DateRangeSearchChangedMessage msg)
        {
            this.DateRecognized = msg.BaseDate;
            this.DateRecognizedRange = msg.DateRange;
            this.DateRecognizedOperator = msg.Operator;
        }
        #endregion

        #endregion
        #region Data Methods

        /// <summary>
        /// SetupLists must run before SetDefaultSelections, which picks from the loaded lists. An
        /// exception from either becomes a DbError instead of escaping OnInitialize.
        /// </summary>
        private IResult GetData()
        {
            try
            {
                this.SetupLists();
                this.SetDefaultSelections();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Replaces every list with a fresh collection from DataSvc. Only the posting type request
        /// passes an argument, 0.
        /// </summary>
        private void SetupLists()
        {
            this.PostingTypeList = this.DataSvc.GetCollection<PostingTypeListDto>(0);
            this.PaymentMethodList = this.DataSvc.GetCollection<PaymentMethodTypeListDto>();
            this.AvailabilityList = this.DataSvc.GetCollection<PostingAvailabilityTypeListDto>();
            this.ReceiptList = this.DataSvc.GetCollection<CheckboxOption2StateListDto>();
            this.ActivityList = this.DataSvc.GetCollection<ActivityListDto>();
            this.GroupList = this.DataSvc.GetCollection<GroupNameListDto>();
            this.AmountOperatorList = this.DataSvc.GetCollection<OperatorListSimpleDto>();

            // The "(Any)" entries with value 0 are added after loading, each as its list's query
            // default. Receipts and amount operators get no such entry.
            this.DropDownSvc.AddListItem(this.PostingTypeList, "(Any)", 0, true);
            this.DropDownSvc.AddListItem(this.PaymentMethodList, "(Any)", 0, true);
            this.DropDownSvc.AddListItem(this.AvailabilityList, "(Any)", 0, true);
            this.DropDownSvc.AddListItem(this.ActivityList, "(Any)", 0, true);
            this.DropDownSvc.AddListItem(this.GroupList, "(Any)", 0, true);
        }

        #endregion

        #endregion

    }
}

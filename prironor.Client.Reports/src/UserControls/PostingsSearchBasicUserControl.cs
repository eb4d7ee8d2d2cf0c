/*
 * Provides a search panel for postings that exports itself through MEF as an
 * IWorkspaceSearchUserControl, with a new instance for each import. InitializeStart checks the
 * arguments and builds SourceVm. It then subscribes the view model to date range messages and
 * replays the last saved query when there is one. InitializeDataBindings needs SourceVm to exist,
 * because it binds every combo box and text box to it and then seeds both date range controls.
 * Search, ResetQuery and query reload keep those two range controls in step with the view model.
 */
using System;
using System.ComponentModel.Composition;

using prironor.Client.Common.Base;
using prironor.Client.Common.Services;
using prironor.Client.Reports.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;


namespace prironor.Client.Reports.UserControls
{
    [Export("PostingsSearchBasicUserControl", typeof(IWorkspaceSearchUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PostingsSearchBasicUserControl : MtUserControlBase, IWorkspaceSearchUserControl
    {
        /// <summary>
        /// Backing field for TextContextMenuService; it stays null until InitializeEnd assigns it.
        /// </summary>
        protected QueryTextBoxContextMenuService _textContextMenuService;
        
        public PostingsSearchBasicUserControl()
        {
            InitializeComponent();
        }

        protected QueryTextBoxContextMenuService TextContextMenuService
        {
            get => _textContextMenuService;
            set => SetValue(ref _textContextMenuService, value);
        }
        
        /// <summary>
        /// Assigned only in InitializeStart, and every later method dereferences it, so those
        /// methods need InitializeStart to have passed its argument check first.
        /// </summary>
        private PostingsSearchBasicViewModel SourceVm { get; set; }

        /// <summary>
        /// Initializes the parent view model (this could be called in the parent InitializeComponent()).
        /// </summary>
        /// <param name="args">Arguments to initialize the parent viewmodel.</param>
        protected override IResult InitializeStart(object[] args)
        {
            // If CheckArgs rejects the argument array, the method returns an error result and
            // SourceVm is never created.
            if (!CheckArgs(args, new []{typeof(ViewDataOpenSearchDto)}))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var searchCriteriaService = MefService.GetExportedValue<ISearchCriteriaService>();
            var openDto = (ViewDataOpenSearchDto)args[0];

            SourceVm = new PostingsSearchBasicViewModel(VmSvcPkg, searchCriteriaService, openDto);

            // Both range controls send the same message type, so each registration is keyed with
            // its own view-model key. That way posted-date messages and recognized-date messages
            // reach separate handlers. The registrations are made before SourceVm.Initialize runs.
            Messenger.Default.Register<DateRangeSearchChangedMessage>(this, SourceVm.DatePostedRangeKey, 
                SourceVm.ProcessDatePostedRangeChanged);
            Messenger.Default.Register<DateRangeSearchChangedMessage>(this, SourceVm.DateRecognizedRangeKey, 
                SourceVm.ProcessDateRecognizedRangeChanged);
            
            var result = SourceVm.Initialize(this);
            
            if (result.IsError)
                return result;
            
            // Only a last criteria of type Query is replayed into the view model; other criteria
            // types open with the view model's own defaults.
            if (openDto.LastCriteriaType == EnumSearchCriteriaType.Query)
                SourceVm.ReloadQuery(openDto.LastCriteriaList);

            // Subscribed after the initial ReloadQuery, so any OnQueryReloaded raised by that call
            // finds no handler here. Instead, the range controls get their first data from
            // InitializeDataBindings.
            SourceVm.OnQueryReloaded += SourceVm_OnQueryReloaded;
            
            SetTranslations();
            
            return result;
        }
        
        /// <summary>
        /// Initialize the context menu service and attach the context menu to all query text fields.
        /// </summary>
        protected override IResult InitializeEnd()
        {
            // popTextContextMenu comes from InitializeComponent. Only the three free-text boxes
            // get the query context menu; the combo boxes and the amount box do not.
            TextContextMenuService = new QueryTextBoxContextMenuService(popTextContextMenu);
            TextContextMenuService.SetFieldContextMenu(tbCheckNumber);
            TextContextMenuService.SetFieldContextMenu(tbMemberId);
            TextContextMenuService.SetFieldContextMenu(tbLastName);

            return new Ok();
        }
        
        /// <summary>
        /// Initializes one or more data bindings over properties in the owner's view model.
        /// </summary>
        /// <returns>An Ok result.</returns>
        protected override IResult InitializeDataBindings()
        {
            // Each combo box follows the same pattern: the DisplayMember names a DTO property
            // through nameof, DataSource is bound to a view-model list, and SelectedValue is bound
            // to the matching selection property.
            ddGroupList.DisplayMember = nameof(GroupNameListDto.DisplayValueProperty);
            BindingService.Set(ddGroupList, nameof(ddGroupList.DataSource), SourceVm, () => SourceVm.GroupList);
            BindingService.Set(ddGroupList, nameof(ddGroupList.SelectedValue), SourceVm, () => SourceVm.SelectedGroup);

            ddActivityList.DisplayMember = nameof(ActivityListDto.DisplayValueProperty);
            BindingService.Set(ddActivityList, nameof(ddActivityList.DataSource), SourceVm,
                () => SourceVm.ActivityList);
            BindingService.Set(ddActivityList, nameof(ddActivityList.SelectedValue), SourceVm,
                () => SourceVm.SelectedActivity);

            ddAvailability.DisplayMember = nameof(PostingAvailabilityTypeListDto.DisplayValueProperty);
            BindingService.Set(ddAvailability, nameof(ddAvailability.DataSource), SourceVm,
                () => SourceVm.AvailabilityList);
            BindingService.Set(ddAvailability, nameof(ddAvailability.SelectedValue), SourceVm,
                () => SourceVm.SelectedAvailability);

            ddPostingType.DisplayMember = nameof(PostingTypeListDto.DisplayValueProperty);
            BindingService.Set(ddPostingType, nameof(ddPostingType.DataSource), SourceVm,
                () => SourceVm.PostingTypeList);
            BindingService.Set(ddPostingType, nameof(ddPostingType.SelectedValue), SourceVm,
                () => SourceVm.SelectedPostingType);

            ddPaymentMethod.DisplayMember = nameof(PaymentMethodTypeListDto.DisplayValueProperty);
            BindingService.Set(ddPaymentMethod, nameof(ddPaymentMethod.DataSource), SourceVm,
                () => SourceVm.PaymentMethodList);
            BindingService.Set(ddPaymentMethod, nameof(ddPaymentMethod.SelectedValue), SourceVm,
                () => SourceVm.SelectedPaymentMethod);

            ddPrintReceipt.DisplayMember = nameof(CheckboxOption2StateListDto.DisplayValueProperty);
            BindingService.Set(ddPrintReceipt, nameof(ddPrintReceipt.DataSource), SourceVm,
                () => SourceVm.ReceiptList);
            BindingService.Set(ddPrintReceipt, nameof(ddPrintReceipt.SelectedValue), SourceVm,
                () => SourceVm.SelectedReceipt);

            ddAmountOperator.DisplayMember = nameof(OperatorListSimpleDto.DisplayValueProperty);
            BindingService.Set(ddAmountOperator, nameof(ddAmountOperator.DataSource), SourceVm,
                () => SourceVm.AmountOperatorList);
            BindingService.Set(ddAmountOperator, nameof(ddAmountOperator.SelectedValue), SourceVm,
                () => SourceVm.SelectedAmountOperator);

            // The member id box is bound to DisplayId rather than to a member id property. The
            // amount box binds its masked Text, which the designer starts as "$0.00" under the C2
            // mask, to Amount.
            BindingService.Set(tbCheckNumber, nameof(tbCheckNumber.Text), SourceVm, () => SourceVm.CheckNumber);
            BindingService.Set(tbMemberId, nameof(tbMemberId.Text), SourceVm, () => SourceVm.DisplayId);
            BindingService.Set(tbLastName, nameof(tbLastName.Text), SourceVm, () => SourceVm.LastName);
            BindingService.Set(emAmount, nameof(emAmount.Text), SourceVm, () => SourceVm.Amount);

            // The range controls are initialized after all bindings are set. An error from the
            // posted range returns at once, so the recognized range is then left uninitialized.
            var result = InitializeDatePostedRange();

            if (result.IsError)
                return result;
            
            result = InitializeDateRecognizedRange();
            
            return result.IsError ? result : new Ok();
        }
        
        public void LoadQuery(SavedQueryDto query)
        {            
            SourceVm.LoadSpecificQuery(query);
        }

        public void Search(bool isAutoClose)
        {

            // Each range control validates its own child fields. The first one that fails stops
            // the search, and SourceVm.Search is not called.
            if (!uoDatePostedRange.ValidateChildren())
                return;
            
            if (!uoDateRecognizedRange.ValidateChildren())
                return;

            SourceVm.Search(isAutoClose);
        }

        public void ResetQuery()
        {
            // Both range controls are reset first, and then the view model clears its own
            // criteria.
            uoDatePostedRange.ResetRange();
            uoDateRecognizedRange.ResetRange();

            SourceVm.ResetQuery();
        }
        
        public string SaveQuery()
        {
            return SourceVm.SaveQuery();
        }

        /// <summary>
        /// Sets the focus to a specific field of the UserControl, if it should have it.
        /// </summary>
        public override void SetInitialCursorPosition()
        {
            ddAvailability.Focus();
        }
     
        /// <summary>
        /// Only the check label is translated; every other label keeps its designer text.
        /// </summary>
        private void SetTranslations()
        {
            lblCheckNumber.Text = TranslationService.GetTranslation(TranslationKeyword.Check, true);
        }
        
        /// <summary>
        /// Hands the view model's posted-range data to the child control as a one-element argument
        /// array and returns that control's result unchanged.
        /// </summary>
        private IResult InitializeDatePostedRange()
        {
            var rangeData = SourceVm.GetDatePostedRangeData();
            return uoDatePostedRange.Initialize(new object[] { rangeData });
        }
        
        private IResult InitializeDateRecognizedRange()
        {
            var rangeData = SourceVm.GetDateRecognizedRangeData();
            return uoDateRecognizedRange.Initialize(new object[] { rangeData });
        }

        /// <summary>
        /// For each range, this builds a new DateRangeDataDto that copies only BaseDate, DateRange
        /// and Operator, and passes it to ReloadRangeData. The range control therefore gets a
        /// separate object instead of the one the view model returned, and any other DTO properties
        /// keep their defaults.
        /// </summary>
        private void SourceVm_OnQueryReloaded(object sender, EventArgs e)
        {
            var pRangeData = SourceVm.GetDatePostedRangeData();
            var pRangeData2 = new DateRangeDataDto {BaseDate = pRangeData.BaseDate, DateRange = pRangeData.DateRange, 
                Operator = pRangeData.Operator};
            
            uoDatePostedRange.ReloadRangeData(pRangeData2);
            
            var rRangeData = SourceVm.GetDateRecognizedRangeData();
            var rRangeData2 = new DateRangeDataDto {BaseDate = rRangeData.BaseDate, DateRange = rRangeData.DateRange,
                Operator = rRangeData.Operator};
            
            uoDateRecognizedRange.ReloadRangeData(rRangeData2);
        }
    }
}

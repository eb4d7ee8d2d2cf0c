/*
 * Provides the basic member-list search panel, exported through MEF under its contract name as an
 * IWorkspaceSearchUserControl, with a new instance for each import. InitializeStart checks the
 * arguments, builds the view model, registers date-range messages, reloads the last workspace
 * criteria and hooks the reload event. InitializeEnd attaches the context-menu services, and
 * InitializeDataBindings ties every input to the view model and loads both date-range controls.
 * LoadQuery, Search, ResetQuery and SaveQuery mostly pass through to the view model, which holds
 * all query state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Client.Common.Base;
using prironor.Client.Common.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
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
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
	[PartCreationPolicy(CreationPolicy.NonShared)]
	[Export("MembershipListSearchBasicUserControl", typeof(IWorkspaceSearchUserControl))]
	public partial class MembershipListSearchBasicUserControl : MtUserControlBase, IWorkspaceSearchUserControl
	{
		#region Local Fields

		/// <summary>
		/// Created in InitializeEnd around the designer's popTextContextMenu, and set through
		/// SetValue like the status-list service below.
		/// </summary>
		private QueryTextBoxContextMenuService _textContextMenuService;
		private QueryStatusCheckboxListContextMenuService _statusCheckboxListContextMenuService;

		#endregion

		#region Constructors

		public MembershipListSearchBasicUserControl()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Local Properties

		protected QueryTextBoxContextMenuService TextContextMenuService
		{
			get => _textContextMenuService;
			set => SetValue(ref _textContextMenuService, value);
		}

		public QueryStatusCheckboxListContextMenuService StatusCheckboxListContextMenuService
		{
			get => _statusCheckboxListContextMenuService;
			set => SetValue(ref _statusCheckboxListContextMenuService, value);
		}
		
		/// <summary>
		/// Assigned only in InitializeStart; most other members dereference it, so they need
		/// InitializeStart to have created it first.
		/// </summary>
		private MembershipListSearchBasicViewModel SourceVm { get; set; }

		#endregion Local Properties
		
		#region Base Methods
		
		protected override IResult InitializeStart(object[] args)
		{
			// The cast of args[0] below relies on this guard; when CheckArgs rejects the
			// arguments, an invalid-argument error is returned before any view model or message
			// registration exists.
			if (!CheckArgs(args, typeof(ViewDataOpenSearchDto)))
			{
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}
			
			var searchCriteriaService = MefService.GetExportedValue<ISearchCriteriaService>();
			
			var dto = (ViewDataOpenSearchDto) args[0];

			SourceVm = new MembershipListSearchBasicViewModel(VmSvcPkg, searchCriteriaService, dto);
			
			//Register for date range changed message
			Messenger.Default.Register<DateRangeSearchChangedMessage>(this, SourceVm.StartDateRangeKey, SourceVm.ProcessStartDateRangeChanged);
			// Both registrations use this control as recipient; the start and end handlers are
			// told apart only by the key each one is registered with.
			Messenger.Default.Register<DateRangeSearchChangedMessage>(this, SourceVm.EndDateRangeKey, SourceVm.ProcessEndDateRangeChanged);
			
			// Initialize receives this control; if it fails, the error is returned early, the
			// messenger registrations stay in place and OnQueryReloaded is never hooked.
			var status = SourceVm.Initialize(this);

			if (status.IsError)
			{
				return status;
			}
			
			// Reload runs before OnQueryReloaded is attached, so this first reload never reaches
			// SourceVm_OnQueryReloaded. The range controls get the reloaded dates when
			// InitializeStartDateRange and InitializeEndDateRange read them from the view model.
			// The last search is reloaded when it was this panel's, staged under its search type.
			if (dto.LastCriteriaType == (int)QuerySearchTypeEnum.Workspace)
			{
				SourceVm.ReloadQuery(dto.LastCriteriaList);
			}
			
			// Attached only after the first reload, so later reloads that raise the event push
			// their dates into the range controls.
			SourceVm.OnQueryReloaded += SourceVm_OnQueryReloaded;

			ddCounty.SetDropdownWidthPercentage(150);
			ddState.SetDropdownWidthPercentage(300);
			ddState.SetUseDropdownValue();
			
			// Runs after the view model is initialized and overwrites the designer's fixed label
			// texts.
			SetTranslations();
			SetStdPro();

			return status;
		}

		protected override IResult InitializeEnd()
		{
			// The one designer menu is shared by all nine text boxes registered below.
			TextContextMenuService = new QueryTextBoxContextMenuService(popTextContextMenu);

			TextContextMenuService.SetFieldContextMenu(tbFirstName);
			TextContextMenuService.SetFieldContextMenu(tbLastName);
			TextContextMenuService.SetFieldContextMenu(tbCompanyName);
			TextContextMenuService.SetFieldContextMenu(tbEmail);
			
			TextContextMenuService.SetFieldContextMenu(tbHomePhone);
			TextContextMenuService.SetFieldContextMenu(tbWorkPhone);
			TextContextMenuService.SetFieldContextMenu(tbOtherPhone);
			
			TextContextMenuService.SetFieldContextMenu(tbMemberId);
			TextContextMenuService.SetFieldContextMenu(tbZipCode);
			
			// The designer already links popStatusContextMenu to clbStatusCodes through
			// radContextMenuManager1; the service receives both the menu and the list.
			StatusCheckboxListContextMenuService = new QueryStatusCheckboxListContextMenuService(popStatusContextMenu, clbStatusCodes);

			//Init Success
			return new Ok();
		}

		protected override IResult InitializeDataBindings()
		{
			//Combo Data Sources
			BindingService.Set(ddGroupList, nameof(ddGroupList.DataSource), SourceVm, () => SourceVm.GroupNameList);
			// DisplayMember comes from nameof on the DTO property, so a rename keeps it in step;
			// the items come from the DataSource binding above.
			ddGroupList.DisplayMember = nameof(GroupNameListDto.DisplayValueProperty);
			BindingService.Set(ddGroupList, nameof(ddGroupList.SelectedValue), SourceVm, () => SourceVm.SelectedGroupName);

			BindingService.Set(ddCity, nameof(ddCity.DataSource), SourceVm, () => SourceVm.CityList);
			ddCity.DisplayMember = nameof(CityListDto.DisplayValueProperty);
			BindingService.Set(ddCity, nameof(ddCity.SelectedValue), SourceVm, () => SourceVm.SelectedCity);

			BindingService.Set(ddState, nameof(ddState.DataSource), SourceVm, () => SourceVm.StateList);
			ddState.DisplayMember = nameof(StateListDto.DisplayValueProperty);
			BindingService.Set(ddState, nameof(ddState.SelectedValue), SourceVm, () => SourceVm.SelectedState);

			BindingService.Set(ddCounty, nameof(ddCounty.DataSource), SourceVm, () => SourceVm.CountyList);
			ddCounty.DisplayMember = nameof(CountyListDto.DisplayValueProperty);
			BindingService.Set(ddCounty, nameof(ddCounty.SelectedValue), SourceVm, () => SourceVm.SelectedCounty);

			BindingService.Set(clbStatusCodes, nameof(clbStatusCodes.DataSource), SourceVm, () => SourceVm.StatusCodeList);
			clbStatusCodes.DisplayMember = nameof(StatusCodeListDto.DisplayValueProperty);
            // CheckedMember ties each item's check box to its IsSelected value, so the checked
            // state lives in the view model's StatusCodeList.
            clbStatusCodes.CheckedMember = nameof(StatusCodeListDto.IsSelected);

			BindingService.Set(ddFlag, nameof(ddFlag.DataSource), SourceVm, () => SourceVm.FlagList);
			ddFlag.DisplayMember = nameof(CheckboxOption2StateListDto.DisplayValueProperty);
			BindingService.Set(ddFlag, nameof(ddFlag.SelectedValue), SourceVm, () => SourceVm.SelectedFlag);

			BindingService.Set(ddCurrentAddress, nameof(ddCurrentAddress.DataSource), SourceVm, () => SourceVm.CurrentAddressList);
			ddCurrentAddress.DisplayMember = nameof(ActiveAddressOptionListDto.DisplayValueProperty);
			BindingService.Set(ddCurrentAddress, nameof(ddCurrentAddress.SelectedValue), SourceVm, () => SourceVm.SelectedCurrentAddress);

			//Text fields
			BindingService.Set(tbFirstName, nameof(tbFirstName.Text), SourceVm, () => SourceVm.FirstName);
			BindingService.Set(tbLastName, nameof(tbLastName.Text), SourceVm, () => SourceVm.LastName);
			BindingService.Set(tbCompanyName, nameof(tbCompanyName.Text), SourceVm, () => SourceVm.CompanyName);
			BindingService.Set(tbHomePhone, nameof(tbHomePhone.Text), SourceVm, () => SourceVm.HomePhone);
			BindingService.Set(tbWorkPhone, nameof(tbWorkPhone.Text), SourceVm, () => SourceVm.WorkPhone);
			BindingService.Set(tbOtherPhone, nameof(tbOtherPhone.Text), SourceVm, () => SourceVm.OtherPhone);
			// The member ID box binds to DisplayId, not to a property named for the member ID.
			BindingService.Set(tbMemberId, nameof(tbMemberId.Text), SourceVm, () => SourceVm.DisplayId);
			BindingService.Set(tbEmail, nameof(tbEmail.Text), SourceVm, () => SourceVm.Email);
			BindingService.Set(tbZipCode, nameof(tbZipCode.Text), SourceVm, () => SourceVm.ZipCode);

			// The first date-range error is returned at once, which also leaves the
			// ItemCheckedChanged handler below unattached.
			var status = InitializeStartDateRange();

			if (status.IsError)
			{
				return status;
			}

			status = InitializeEndDateRange();

			if (status.IsError)
			{
				return status;
			}

			//Register for custom events 
			clbStatusCodes.ItemCheckedChanged += (e, p) =>
			                                     {
				                                     // Sends the whole CheckedItems collection on every
				                                     // change, so the view model always gets the full
				                                     // checked set, not just the item that changed.
				                                     SourceVm.OnStatusListChange(clbStatusCodes.CheckedItems);
			                                     };
			//Initialization is complete
			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			//Initialization is complete
			return new Ok();
		}

		public void LoadQuery(SavedQueryDto query)
		{
			SourceVm.LoadSpecificQuery(query);
		}

		public void Search(bool isAutoClose)
		{
			// Start is validated before end; the first failing control stops the search before the
			// view model is called.
			if (!uoStartDateRange.ValidateChildren())
			{
				return;
			}
			
			if (!uoEndDateRange.ValidateChildren())
			{
				return;
			}
			
			SourceVm.Search(isAutoClose);
		}

		public void ResetQuery()
		{
			// The range controls are reset directly here; the view model's ResetQuery is called
			// after both.
			uoStartDateRange.ResetRange();
			uoEndDateRange.ResetRange();
			SourceVm.ResetQuery();
		}

		public string SaveQuery()
		{
			return SourceVm.SaveQuery();
		}

		public override void SetInitialCursorPosition()
		{
			// Focus goes to the last-name box, not to ddGroupList, which has tab index 0.
			tbLastName.Focus();
		}

		#endregion Base Methods

		#region Private Methods

		private void SetTranslations()
		{
			// Replaces the designer texts "State/Province" and "Postal Code" with the translation
			// service's values.
			lblState.Text = TranslationService.GetTranslation(TranslationKeyword.State);
			lblZipCode.Text = TranslationService.GetTranslation(TranslationKeyword.ZipCode);
		}

		private void SetStdPro()
		{
			// Without the professional version, the current-address label and combo are hidden, so
			// their binding stays in place but the row cannot be seen or changed.
			if (!ApplicationService.IsProfessionalVersion)
			{
				lblCurrentAddress.Hide();
				ddCurrentAddress.Hide();
			}
		}

		private IResult InitializeStartDateRange()
		{
			// Reads the reloaded or default start range from the view model; the control's
			// Initialize result is passed back to InitializeDataBindings.
			DateRangeDataDto dto = SourceVm.GetStartDateRangeData();

			return uoStartDateRange.Initialize(dto);
		}

		private IResult InitializeEndDateRange()
		{
			DateRangeDataDto dto = SourceVm.GetEndDateRangeData();

			return uoEndDateRange.Initialize(dto);
		}

		private void SourceVm_OnQueryReloaded(object sender, EventArgs e)
		{
			DateRangeDataDto startDateRange = SourceVm.GetStartDateRangeData();
			// Only BaseDate, DateRange and Operator are copied into a fresh DTO, so the control
			// never holds the view model's own instance or any other fields it carries.
			var newStartDateRange = new DateRangeDataDto
			                        {
				                        BaseDate    = startDateRange.BaseDate,
				                        DateRange   = startDateRange.DateRange,
				                        Operator    = startDateRange.Operator
			                        };
			// The null-conditional call skips the reload when the range control field is null.
			uoStartDateRange?.ReloadRangeData(newStartDateRange);

			DateRangeDataDto endDateRange = SourceVm.GetEndDateRangeData();
			var newEndDateRange = new DateRangeDataDto 
			                        {
				                        BaseDate    = endDateRange.BaseDate,
				                        DateRange   = endDateRange.DateRange,
				                        Operator    = endDateRange.Operator
			                        };
			uoEndDateRange?.ReloadRangeData(newEndDateRange);
		}
		#endregion Private Methods
	}
}

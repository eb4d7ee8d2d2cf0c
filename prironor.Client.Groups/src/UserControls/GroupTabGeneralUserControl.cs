/*
 * Serves as the General tab of a group record, binding name, contact, phone, email, website,
 * comments, date, toggle and dues fields to the group's shared GroupDataContainer and to a
 * GroupGeneralViewModel. InitializeStart must run first: it stores the container and the
 * save/close buttons, builds the view model, initializes the embedded address view and wires the
 * helper buttons that read from the view model. Saving writes the view model's data first and then
 * the address view under the group's id. Dirty state lives on the container, and Activate binds
 * the shared Save button's enabled state to it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Common.UserControls.Address;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Groups.UserControls
{
	[PartCreationPolicy(CreationPolicy.NonShared)]
	[Export]
	public partial class GroupTabGeneralUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
	{
		private ISaveCloseButtonControl _saveCloseButtons;

		/// <summary>
		/// Registers for custom-field change messages tagged with the Group workspace type, so only
		/// group messages reach this tab.
		/// </summary>
		public GroupTabGeneralUserControl()
		{
			InitializeComponent();
			WindowTitle = MenuTextEnum.GroupGeneral.Text;
			Messenger.Default.Register<CustomFieldDataChangedMessage>(this, WorkspaceTypeEnum.Group, ProcessCustomFieldDataChangedMessage);
		}

		public string WindowTitle { get; set; }

		private GroupGeneralViewModel SourceVm { get; set; }
		private GroupDataContainer GroupData { get; set; }

		protected override IResult InitializeStart(object[] args)
		{
			// Expects exactly a GroupDataContainer and then an ISaveCloseButtonControl; anything
			// else returns an error result and nothing below runs.
			if (!CheckArgs(args, new[] { typeof(GroupDataContainer), typeof(ISaveCloseButtonControl) }))
			{
				return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
			}

			this.GroupData = (GroupDataContainer)args[0];
			this._saveCloseButtons = (SaveCloseUserControl)args[1];

			// The view model must exist before SetupButtons, which reads its RecordId and email
			// address list.
			this.SourceVm = new GroupGeneralViewModel(base.VmSvcPkg, this.GroupData);
			var result = this.SourceVm.Initialize(this);
			if (result.IsError)
			{
				return result;
			}

			this.ucAddressPageView.Initialize(new object[] { this.GroupData });
			// Hands the address view to the container, which lets CancelChanges and the dirty
			// checks on the container reach the address data.
			this.GroupData.SetAddressPageView(this.ucAddressPageView);

			SetupButtons();
			SetupEditableDropdowns();

			return new Ok();
		}

		protected override IDto GetDebugPropertyDto()
		{
			return this.GroupData.GeneralData;
		}

		protected override IResult InitializeDataBindings()
		{
			BindingService.Set(this.tbGroupName, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.GroupName);
			BindingService.Set(this.tbContactName, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.ContactName);
			BindingService.Set(this.tbEmail, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.EmailAddress);
			BindingService.Set(this.tbWebsite, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.Website);
			BindingService.Set(this.tbComments, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.Comments);

			// Each dropdown's list is bound and its DisplayMember set before its SelectedValue is
			// bound, so the selection is bound after the items exist.
			BindingService.Set(this.ddOtherPhoneType1, nameof(RadDropDownList.DataSource), this.SourceVm, () => this.SourceVm.OtherPhoneTypeList1);
			this.ddOtherPhoneType1.DisplayMember = nameof(PhoneTypeListDto.DisplayValueProperty);
			BindingService.Set(this.ddOtherPhoneType1, nameof(RadDropDownList.SelectedValue), this.SourceVm, () => this.SourceVm.SelectedOtherPhoneType1);
			BindingService.Set(this.ddOtherPhoneType2, nameof(RadDropDownList.DataSource), this.SourceVm, () => this.SourceVm.OtherPhoneTypeList2);
			this.ddOtherPhoneType2.DisplayMember = nameof(PhoneTypeListDto.DisplayValueProperty);
			BindingService.Set(this.ddOtherPhoneType2, nameof(RadDropDownList.SelectedValue), this.SourceVm, () => this.SourceVm.SelectedOtherPhoneType2);
			BindingService.Set(this.ddGroupType, nameof(RadDropDownList.DataSource), this.SourceVm, () => this.SourceVm.GroupTypeList);
			this.ddGroupType.DisplayMember = nameof(GroupTypeListDto.DisplayValueProperty);
			BindingService.Set(this.ddGroupType, nameof(RadDropDownList.SelectedValue), this.SourceVm, () => this.SourceVm.SelectedGroupType);
			BindingService.Set(this.tbOtherPhone1, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.OtherPhone1);
			BindingService.Set(this.tbOtherPhone2, nameof(TextBox.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.OtherPhone2);
			BindingService.Set(this.dtEstablishedDate, nameof(MtDateBox.NullableValue), this.GroupData.GeneralData, () => this.GroupData.GeneralData.EstablishedDate);

			BindingService.Set(this.tgIncludeInMailings, nameof(MtToggle.Value), this.GroupData.GeneralData, () => this.GroupData.GeneralData.IsIncludeInMailings);
			BindingService.Set(this.tgDefault, nameof(MtToggle.Value), this.GroupData.GeneralData, () => this.GroupData.GeneralData.IsDefault);
			BindingService.Set(this.tgAutoRelate, nameof(MtToggle.Value), this.GroupData.GeneralData, () => this.GroupData.GeneralData.IsAutoRelate);
			BindingService.Set(this.tbYearlyDues, nameof(MtMaskedEditBox.Value), this.GroupData.GeneralData, () => this.GroupData.GeneralData.YearlyDues);

			// One-way, because the last-update text is display only and never written back.
			BindingService.SetOneWay(this.lblLastUpdate, nameof(MtLabel.Text), this.GroupData.GeneralData, () => this.GroupData.GeneralData.UpdatedByDisplay);

			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// The group name passes only when non-empty: "" or null fails, "A" passes. The three
			// dropdowns below fail while SelectedItem is null.
			var rule = new ValidationRule
			{
				TargetControl = this.tbGroupName,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () => (!string.IsNullOrEmpty(this.tbGroupName.Text)) ? true : string.IsNullOrEmpty(this.tbGroupName.Text) ? false : true

			};
			rules.Add(rule);

			rule = new ValidationRule
			{
				TargetControl = this.ddGroupType,
				ErrorMessage = "Please select a value.",
				ValidationTest = () => this.ddGroupType.SelectedItem == null ? false : true
			};
			rules.Add(rule);

			rule = new ValidationRule
			{
				TargetControl = this.ddOtherPhoneType1,
				ErrorMessage = "Please select a value.",
				ValidationTest = () => this.ddOtherPhoneType1.SelectedItem == null ? false : true
			};
			rules.Add(rule);

			rule = new ValidationRule
			{
				TargetControl = this.ddOtherPhoneType2,
				ErrorMessage = "Please select a value.",
				ValidationTest = () => this.ddOtherPhoneType2.SelectedItem == null ? false : true
			};
			rules.Add(rule);

			return new Ok();
		}

		public override bool SaveChanges()
		{
			// Refreshing first makes IsAnyDirty current; with nothing changed the save succeeds at
			// once and no validation runs.
			this.GroupData.RefreshDirtyChecks();
			if (!this.GroupData.IsAnyDirty)
			{
				return true;
			}

			if (!ValidateChanges())
			{
				return false;
			}

			using (new CursorWait())
			{
				if (!this.SourceVm.SaveChanges())
				{
					Messenger.Default.Send(new NotificationSaveFailure());
					return false;
				}

				// Read after the view model's save, so the address is saved under whatever GroupId
				// that save left on the data.
				int recordId = this.GroupData.GeneralData.GroupId;

				if (!this.ucAddressPageView.SaveChanges(recordId))
				{
					Messenger.Default.Send(new NotificationSaveFailure());
					return false;
				}

				// Refreshed again after both saves succeed, which clears IsAnyDirty and so turns
				// off the Save button bound in Activate. On either failure a save-failure
				// notification is sent and the dirty state is left as it was.
				this.GroupData.RefreshDirtyChecks();
			}

			return true;
		}

		public bool ValidateChanges()
		{
			// Checks the view model before the address view; if the view model refuses, the
			// address view is not asked.
			if (!this.SourceVm.IsSaveAllowed)
			{
				return false;
			}

			using (new CursorWait())
			{
				if (!this.ucAddressPageView.IsSaveAllowed)
				{
					return false;
				}
			}

			return true;
		}

		public override void CancelChanges()
		{
			// Address edits are undone first, then the view model's, and the final refresh brings
			// IsAnyDirty back in line with the restored data.
			this.GroupData.CancelAddressChanges();
			this.SourceVm.CancelChanges();
			this.SourceVm.CancelChanges();
			this.GroupData.RefreshDirtyChecks();
		}

		public IMtUserControl GetPrimaryUserControl()
		{
			return this;
		}

		public void Activate()
		{
			// The Save button is shared, so its earlier binding is removed before it is rebound to
			// this tab's dirty state.
			BindingService.Remove(this._saveCloseButtons.SaveButton);
			BindingService.SetOneWay(this._saveCloseButtons.SaveButton, nameof(RadButton.Enabled), this.GroupData, () => this.GroupData.IsAnyDirty);
		}

		public override void SetInitialCursorPosition()
		{
			this.tbGroupName.Focus();
		}

		private void SetupButtons()
		{
			this.btnStoredComments.SetTargetTextBox(this.tbComments);
			this.btnDateStamp.SetTargetTextBox(this.tbComments);

			this.btnOpenWebsite.SetTargetTextBox(this.tbWebsite);

			// Uses the view model's RecordId as it is at setup time; the email button gets the
			// address list method itself, not a fixed list.
			this.btnOpenSentMail.SetTarget(WorkspaceTypeEnum.Group, this.SourceVm.RecordId);
			this.btnSendEmail.SetTargets(this.SourceVm.GetEmailAddressList, WorkspaceTypeEnum.Group);

			this.lblLastUpdate.Enabled = false;
		}

		private void SetupEditableDropdowns()
		{
			this.ddGroupType.SetHasNewOption();
			// Text typed as a new group type is passed straight to the view model to be added.
			this.ddGroupType.OnNewItemEntered += (sender, s) =>
			{
				this.SourceVm.AddGroupType(s);
			};
		}

		private void ProcessCustomFieldDataChangedMessage(CustomFieldDataChangedMessage msg)
		{
			// Only the update date of the message is passed on.
			this.SourceVm.GroupCustomDataSaved(msg.UpdatedDate);
		}
	}
}

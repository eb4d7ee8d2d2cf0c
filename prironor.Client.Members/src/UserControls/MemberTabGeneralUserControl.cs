/*
 * Edits the general details of one member record, with sub-tabs for the rest of the member's data.
 * Text boxes and the two phone-type combos are bound to the shared MemberDataContainer's
 * GeneralData and to a MemberGeneralViewModel. The control also hosts status, private-fields and,
 * on reduced-height screens, comments sub-tabs in SubPages, and every sub-tab receives the same
 * container. InitializeStart builds the view model and sub-tabs, and InitializeDataBindings
 * depends on the SourceVm and _reducedScreenHeight values it leaves behind. SaveChanges validates
 * first, then saves the general record, addresses, status, private fields and comments in that
 * order, stopping at the first failure.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Custom;
using prironor.Shared.UserControls;

namespace prironor.Client.Members.UserControls {

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberTabGeneralUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection {
        #region Private Fields
        public string WindowTitle { get; set; }
        /// <summary>
        /// Supplied as the second initialization argument; Activate binds its SaveButton's Enabled
        /// state to MemberData.IsAnyDirty.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons = null;
        private MemberGeneralViewModel SourceVm { get; set; }
        private MemberStatusUserControl StatusTab { get; set; }
        private MemberPrivateFieldsUserControl PrivateFieldsTab { get; set; }
        /// <summary>
        /// Stays null unless the screen height is reduced, which is why every save, validate and
        /// cancel path checks it before use.
        /// </summary>
        private MemberCommentsUserControl CommentsTab { get; set; }
        private MemberDataContainer MemberData { get;set; }
        /// <summary>
        /// Set by HideControlsForReducedScreen. When true, the inline comments box is hidden and
        /// left unbound, its buttons get no target, and a Comments sub-tab is created instead.
        /// </summary>
        private bool _reducedScreenHeight = false;
        #endregion

        #region Constructors
        public MemberTabGeneralUserControl() {
            InitializeComponent();
            WindowTitle = MenuTextEnum.MemberGeneral.Text;


			// Register for messages
			Messenger.Default.Register<CustomFieldDataChangedMessage>(this, WorkspaceTypeEnum.Member, ProcessCustomFieldDataChangedMessage);
		}
        #endregion

        #region IMtUserControl Interface Implementation
        protected override IResult InitializeStart(object[] args) {
            // The arguments are checked against the expected types before any state is touched; a
            // mismatch returns AppErrorInvalidArg.
            if (!CheckArgs(args, new[] { typeof(MemberDataContainer), typeof(ISaveCloseButtonControl) })) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            MemberData = (MemberDataContainer)args[0];
            // The second argument must actually be a SaveCloseUserControl; this cast throws
            // InvalidCastException for any other ISaveCloseButtonControl.
            _saveCloseButtons = (SaveCloseUserControl)args[1];

            SourceVm = new MemberGeneralViewModel(VmSvcPkg, MemberData);
            var result = SourceVm.Initialize(this);
            if (result.IsError) {
                return result;
            }

            // Must run before the sub-tabs are created, because the flag it sets decides below
            // whether the Comments tab exists.
            HideControlsForReducedScreen();

            // Each step returns the first error result and skips the remaining steps, so the
            // control can be left with only some of its sub-tabs.
            result = CreateStatusTab();
            if (result.IsError) {
                return result;
            }
            result = CreatePrivateFieldsTab();
            if (result.IsError) {
                return result;
            }

            if (_reducedScreenHeight) {
                result = CreateCommentsTab();
                if (result.IsError) {
                    return result;
                }
            }

            // The address view is initialized with the shared container and then handed back to it
            // through SetAddressPageView.
            ucAddressPageView.Initialize(new object[] { MemberData });
            MemberData.SetAddressPageView(ucAddressPageView);

            // The handler guards switching to the private fields page; see
            // SubPages_SelectedPageChanging.
            SubPages.SelectedPageChanging += SubPages_SelectedPageChanging;
            return new Ok();
        }

        private void HideControlsForReducedScreen()
        {
            // Read from ApplicationService each time initialization runs.
            _reducedScreenHeight = ApplicationService.IsReducedScreenHeight;
            if (!_reducedScreenHeight)
            {
                return;
            }

            lblComments.Visible = false;
            tbComments.Visible = false;
            btnStoredComments.Visible = false;
            btnDateStamp.Visible = false;
        }

        protected override IDto GetDebugPropertyDto() {
            return MemberData.GeneralData;
        }

        protected override IResult InitializeDataBindings() {
            // Visibility comes from the view model, while the text shows GeneralData.MemberId.
            BindingService.Set(lblSystemId, "Visible", SourceVm, () => SourceVm.IsSystemIdVisible);

            BindingService.Set(lblSystemId, "Text", MemberData.GeneralData, () => MemberData.GeneralData.MemberId);

            BindingService.Set(tbPrefix, "Text", MemberData.GeneralData, () => MemberData.GeneralData.NamePrefix);
            BindingService.Set(tbFirstName, "Text", MemberData.GeneralData, () => MemberData.GeneralData.FirstName);
            BindingService.Set(tbMiddleName, "Text", MemberData.GeneralData, () => MemberData.GeneralData.MiddleName);
            BindingService.Set(tbLastName, "Text", MemberData.GeneralData, () => MemberData.GeneralData.LastName);
            BindingService.Set(tbSuffix, "Text", MemberData.GeneralData, () => MemberData.GeneralData.NameSuffix);
            BindingService.Set(tbCompanyName, "Text", MemberData.GeneralData, () => MemberData.GeneralData.CompanyName);
            BindingService.Set(tbAltName, "Text", MemberData.GeneralData, () => MemberData.GeneralData.AltMailingName);
            BindingService.Set(tbDisplayId, "Text", MemberData.GeneralData, () => MemberData.GeneralData.DisplayId);
            BindingService.Set(tbEmail, "Text", MemberData.GeneralData, () => MemberData.GeneralData.Email);
            BindingService.Set(tbWebsite, "Text", MemberData.GeneralData, () => MemberData.GeneralData.Website);
            // On reduced screens comments are edited in the Comments sub-tab, so the hidden box
            // gets no binding.
            if (!_reducedScreenHeight) {
	            BindingService.Set(tbComments, "Text", MemberData.GeneralData, () => MemberData.GeneralData.Comments);
            }

            BindingService.Set(ddOtherPhoneType, "DataSource", SourceVm, () => SourceVm.OtherPhoneTypeList);
            // DisplayMember is set to the property name via nameof, so the combo shows each
            // PhoneTypeListDto's DisplayValueProperty.
            ddOtherPhoneType.DisplayMember = nameof(PhoneTypeListDto.DisplayValueProperty);
            BindingService.Set(ddOtherPhoneType, "SelectedValue", SourceVm, () => SourceVm.SelectedOtherPhoneType);
            BindingService.Set(ddWorkPhoneType, "DataSource", SourceVm, () => SourceVm.WorkPhoneTypeList);
            ddWorkPhoneType.DisplayMember = nameof(PhoneTypeListDto.DisplayValueProperty);
            BindingService.Set(ddWorkPhoneType, "SelectedValue", SourceVm, () => SourceVm.SelectedWorkPhoneType);

            BindingService.Set(tbWorkPhone, "Text", MemberData.GeneralData, () => MemberData.GeneralData.WorkPhone);
            BindingService.Set(tbWorkExtension, "Text", MemberData.GeneralData, () => MemberData.GeneralData.WorkExtension);

            BindingService.Set(tbOtherPhone, "Text", MemberData.GeneralData, () => MemberData.GeneralData.OtherPhone);

            // One-way binding, because the label only reports who last updated the record.
            BindingService.SetOneWay(lblLastUpdate, "Text", MemberData.GeneralData, () => MemberData.GeneralData.UpdatedByDisplay);

            SetupButtons();

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules) {
            // A company name alone is enough; otherwise both first and last name are required.
            // Example: company "", first "Ann", last "" gives false, and the error is shown on
            // tbFirstName.
            var rule = new ValidationRule {
                TargetControl = tbFirstName,
                ErrorMessage = "A member must include either a First and Last Name, or a Company Name",
                ValidationTest = () => {
                    if (!string.IsNullOrEmpty(tbCompanyName.Text)) {
                        return true;
                    }

                    if (string.IsNullOrEmpty(tbFirstName.Text) || string.IsNullOrEmpty(tbLastName.Text)) {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule {
                TargetControl = ddWorkPhoneType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => {
                    // A phone type must be selected for each phone line, even when the phone
                    // number itself is empty.
                    if (ddWorkPhoneType.SelectedValue == null) {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule {
                TargetControl = ddOtherPhoneType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => {
                    if (ddOtherPhoneType.SelectedValue == null) {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule {
                TargetControl = tbDisplayId,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => {
                    // The member ID shown to users may not be empty.
                    if (string.IsNullOrEmpty(tbDisplayId.Text)) {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }
        #endregion

        #region IMtWorkspaceRecordTabSection Interface Implementation
        public override bool SaveChanges() {
            // Refreshes the dirty checks first so recent edits count. When nothing is dirty it
            // returns true without validating or saving.
            MemberData.RefreshDirtyChecks();

            if (!MemberData.IsAnyDirty) {
                return true;
            }

            if (!ValidateChanges()) {
                return false;
            }

            using (new CursorWait()) {
                // General Tab MtRecord Save
                if (!SourceVm.SaveChanges()) {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }

                // Address save sets the CurrentAddressId in the DataContainer.MtRecord.
                int recordId = MemberData.GeneralData.MemberId;
                // recordId is read after the general save, so it reflects whatever that save left
                // in GeneralData.MemberId. The status tab then receives the same id.
                if (!ucAddressPageView.SaveChanges(recordId)) {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }

                // Status Tab Save
                if (!StatusTab.SaveChanges(recordId)) {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }

                // Private Fields Tab MtRecord Save
                if (!PrivateFieldsTab.SaveChanges()) {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }
                
                // Comments MtRecord Save
                if (CommentsTab != null && !CommentsTab.SaveChanges()) {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }

                // Refresh DirtyChecks
                MemberData.RefreshDirtyChecks();
            }

            return true;
        }

        public bool ValidateChanges() {
            // The view-model and address checks fail without changing pages. The status,
            // private-fields and comments checks select the failing sub-page by matching the Tag
            // that CreateSubTabPage set. First() throws when no page has that tag, so the sub-tabs
            // must already exist.
            if (!SourceVm.IsSaveAllowed) {
                return false;
            }

            using (new CursorWait()) {
                if (!StatusTab.IsSaveAllowed) {
                    SubPages.SelectedPage = SubPages.Pages.First(p => p.Tag.ToString() == nameof(MemberStatusUserControl));
                    return false;
                }

                if (!ucAddressPageView.IsSaveAllowed) {
                    return false;
                }

                if (!PrivateFieldsTab.IsSaveAllowed) {
                    SubPages.SelectedPage = SubPages.Pages.First(p => p.Tag.ToString() == nameof(MemberPrivateFieldsUserControl));
                    return false;
                }

                if (CommentsTab != null && !CommentsTab.IsSaveAllowed)
                {
					SubPages.SelectedPage = SubPages.Pages.First(p => p.Tag.ToString() == nameof(MemberCommentsUserControl));
					return false;
                }
			}

            return true;
        }

        /// <summary>
        /// Every part is rolled back to its loaded values. The comments tab is cancelled after the
        /// dirty checks are refreshed, and only when it exists.
        /// </summary>
        public override void CancelChanges() {
            MemberData.CancelAddressChanges();
            SourceVm.CancelChanges();
            StatusTab.CancelChanges();
            PrivateFieldsTab.CancelChanges();
            MemberData.RefreshDirtyChecks();
            CommentsTab?.CancelChanges();
        }

        public IMtUserControl GetPrimaryUserControl() {
            return this;
        }

        public void Activate() {
            // The old binding is removed first so that repeated activation leaves only one Enabled
            // binding, tracking IsAnyDirty on this record's container.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", MemberData,() => MemberData.IsAnyDirty);
        }
        public override void SetInitialCursorPosition() {
            // The view model decides whether the cursor starts in the first-name box or the prefix
            // box.
            if (SourceVm.StartInFirstNameColumn) {
                tbFirstName.Focus();
            }
            else {
                tbPrefix.Focus();
            }
        }

        #endregion
        #region Send Messages
        public void SendMemberCustomButton1ClickMessage() {
            // Both custom-button messages carry the parent form and GeneralData. Only the
            // ExtMemberBtnNbr value tells the receiver which button was clicked.
            Messenger.Default.Send(new MemberCustomButtonClickMessage(ParentForm, MemberData.GeneralData, ExtMemberBtnNbr.MemberButton1Clicked));
        }
        public void SendMemberCustomButton2ClickMessage() {
            Messenger.Default.Send(new MemberCustomButtonClickMessage(ParentForm, MemberData.GeneralData, ExtMemberBtnNbr.MemberButton2Clicked));
        }
        #endregion
        #region Events

        private void SubPages_SelectedPageChanging(object sender, Telerik.WinControls.UI.RadPageViewCancelEventArgs e) {
            // Tags are the string keys given in CreateSubTabPage. Only the private fields page is
            // restricted, and the switch is cancelled when SecuritySvc denies
            // AllowAccessMemberPrivateFieldsWindow.
            var tag = e.Page.Tag as string;

            switch (tag) {
                case nameof(MemberStatusUserControl):
                    break;
                case nameof(MemberPrivateFieldsUserControl):
                    if (!SecuritySvc.CheckAllowed(SecurityKey.AllowAccessMemberPrivateFieldsWindow, true)) {
                        e.Cancel = true;
                  }
                    break;
                case nameof(MemberCommentsUserControl):
                    break;
            }

        }
        #endregion

        #region Private Helper Methods

        private IResult CreateStatusTab() {
            // The tab is initialized with the shared container before its page is added. On error
            // no page is created, but StatusTab stays assigned.
            StatusTab = MefService.GetExportedValue<MemberStatusUserControl>();
            var result = StatusTab.Initialize(MemberData);
            if (result.IsError) { return result; };

            // Demographics is the only page created with isDefault true, so it becomes
            // SubPages.DefaultPage.
            CreateSubTabPage(StatusTab, "Demographics", nameof(MemberStatusUserControl), true);

            return result;
        }

        private IResult CreatePrivateFieldsTab() {
            PrivateFieldsTab = MefService.GetExportedValue<MemberPrivateFieldsUserControl>();
            var result = PrivateFieldsTab.Initialize(MemberData);
            if (result.IsError) { return result; };

            CreateSubTabPage(PrivateFieldsTab, "Private Fields", nameof(MemberPrivateFieldsUserControl), false);

            return result;
        }

        private IResult CreateCommentsTab()
        {
			CommentsTab = MefService.GetExportedValue<MemberCommentsUserControl>();
			var result = CommentsTab.Initialize(MemberData);
			if (result.IsError) { return result; };

			CreateSubTabPage(CommentsTab, "Comments", nameof(MemberCommentsUserControl), false);

			return result;
			
		}

		/// <summary>
		/// The page Tag holds tabKey, which ValidateChanges and the page-changing handler use to
		/// find the page. The user control is docked to fill the page.
		/// </summary>
		private void CreateSubTabPage(Control userControl, string tabName, string tabKey, bool isDefault = false) {
            var page = new Telerik.WinControls.UI.RadPageViewPage(tabName) {
                Tag = tabKey,
            };

            page.Controls.Add(userControl);
            userControl.Location = new System.Drawing.Point(0, 0);
            userControl.Dock = DockStyle.Fill;

            SubPages.Pages.Add(page);
            if (isDefault) {
                SubPages.DefaultPage = page;
            }
        }

        private void SetupButtons() {
	        // The stored-comment and date-stamp buttons target tbComments only when it is visible.
	        if (!_reducedScreenHeight)
	        {
		        btnStoredComments.SetTargetTextBox(tbComments);
		        btnDateStamp.SetTargetTextBox(tbComments);
	        }
            btnOpenWebsite.SetTargetTextBox(tbWebsite);
            // The sent-mail button takes SourceVm.RecordId as it is at setup time. The email
            // button gets the view model's address-list method instead of a fixed list.
            btnOpenSentMail.SetTarget(WorkspaceTypeEnum.Member, SourceVm.RecordId);
            btnSendEmail.SetTargets(SourceVm.GetEmailAddressList, WorkspaceTypeEnum.Member);

            // Both labels only display data, so they are disabled.
            lblSystemId.Enabled = false;
            lblLastUpdate.Enabled = false;

            // Removing the handler before adding it keeps a single subscription if bindings are
            // set up more than once.
            lblDisplayId.MouseUp -= LblDisplayId_MouseUp;
            lblDisplayId.MouseUp += LblDisplayId_MouseUp;
        }

        private void LblDisplayId_MouseUp(object sender, MouseEventArgs e) {
            // Only a plain left click acts. Ctrl+left click and other mouse buttons are ignored,
            // and a plain click copies the system ID into the display ID through the view model.
            if (e.Button != MouseButtons.Left || (ModifierKeys & Keys.Control) == Keys.Control) {
                return;
            }

            SourceVm.SetDisplayIdToSystemId();
        }

        /// <summary>
        /// Registered in the constructor under the Member workspace token. It relies on SourceVm,
        /// which only InitializeStart assigns, and passes the updated date on.
        /// </summary>
        private void ProcessCustomFieldDataChangedMessage(CustomFieldDataChangedMessage msg)
		{
			SourceVm.MemberCustomDataSaved(msg.UpdatedDate);
		}


        #endregion

	}
}

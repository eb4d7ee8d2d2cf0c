/*
 * Edits the general fields of a bulk member update and ties two sibling panels, address and
 * custom, into a single save. The host passes the button bar, the workspace list and both panels
 * to InitializeStart. That method builds the view model and initializes the child panels.
 * InitializeDataBindings then binds each field and its Clear toggle to the view model's
 * SettingsDto, and wires the dirty messages that enable Save. Each panel reports its dirty state
 * as a message, and the three flags are OR-ed into IsAnyDirty. SaveChanges validates all three
 * panels first, then saves them in order and reports the outcome through the messenger.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
    /// <summary>
    /// Exported through MEF so the host can compose the panel. It only works after InitializeStart
    /// has received its four arguments, because the view model and both child panels are built
    /// there.
    /// </summary>
    [Export]
    public class ListBulkUpdGeneralUserControl : MtUserControlBase
    {
        /// <summary>
        /// The Save button belongs to the host's button bar. This panel only drives its Enabled
        /// state through the IsAnyDirty binding.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// The address and custom panels are owned and placed by the host. This panel initializes,
        /// validates and saves them so all three act as one bulk update.
        /// </summary>
        private IMtUserControl _addressControl;
        /// <summary>
        /// Both child panels are held as IMtUserControl, so only Initialize, ValidateChildren,
        /// SaveChanges and Text are used on them after InitializeStart has checked their concrete
        /// types.
        /// </summary>
        private IMtUserControl _customControl;

        #region Properties

        /// <summary>
        /// Created in InitializeStart. It is null until then, so the bindings must not run before
        /// it.
        /// </summary>
        private ListBulkUpdGeneralViewModel SourceVm { get; set; }

        /// <summary>
        /// Each dirty flag is set only from MemberBulkUpdDirtyMessage. Nothing in this class resets
        /// it after a save.
        /// </summary>
        private bool _isGeneralDirty;
        /// <summary>
        /// Read only by IsAnyDirty, so this setter is the only path from a general-panel change to
        /// the Save button's Enabled state.
        /// </summary>
        private bool IsGeneralDirty
        {
            get { return _isGeneralDirty; }
            set
            {
                // The field is written before the notification, so a binding that rereads
                // IsAnyDirty in response already sees the new value.
                _isGeneralDirty = value;
                // The Save button binds to IsAnyDirty, not to this flag. Without this notification
                // the button would not follow changes in this panel. The notification fires even
                // when the value does not change.
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }

        private bool _isAddressDirty;
        /// <summary>
        /// Set only by ProcessMemberBulkUpdDirtyMessage for the Address type. For example, an
        /// address message with IsDirty true makes IsAnyDirty true even while the general and
        /// custom flags are false.
        /// </summary>
        private bool IsAddressDirty
        {
            get { return _isAddressDirty; }
            set
            {
                // As with the general flag, the field is written before IsAnyDirty is raised.
                _isAddressDirty = value;
                // Raises IsAnyDirty for the same reason as the general flag, so an address-only
                // change can still enable Save.
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }

        private bool _isCustomDirty;
        /// <summary>
        /// Set only by ProcessMemberBulkUpdDirtyMessage for the Custom type.
        /// </summary>
        private bool IsCustomDirty
        {
            get { return _isCustomDirty; }
            set
            {
                // As with the general flag, the field is written before IsAnyDirty is raised.
                _isCustomDirty = value;
                // Raises IsAnyDirty for the same reason as the general flag, so a custom-only
                // change can still enable Save.
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }

        /// <summary>
        /// True when any of the three panels reports changes. For example, general clean, address
        /// dirty and custom clean gives true, and Save is enabled.
        /// </summary>
        public bool IsAnyDirty { get { return IsGeneralDirty || IsAddressDirty || IsCustomDirty; } }

        #endregion

        /// <summary>
        /// No view model exists yet here. Anything that reads SourceVm has to wait until
        /// InitializeStart has run.
        /// </summary>
        public ListBulkUpdGeneralUserControl()
        {
            // Creates every field control. The bindings and the validation rule refer to these
            // instances, so this must run before InitializeDataBindings and InitializeValidation.
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's settings are already in place.
            SetTransparentBackground();
        }

        #region Standard Methods

        /// <summary>
        /// Returns AppErrorInvalidArg when the arguments fail the type check. Otherwise it returns
        /// the first error from the view model or a child panel, or Ok once all three are
        /// initialized.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // The argument order is fixed: button bar, workspace list view data, address panel,
            // custom panel. The casts below depend on these positions.
            if (!CheckArgs(args, new[] { typeof(SaveCloseUserControl), typeof(prironor.Shared.DTOs.ViewData.ViewDataTDto<System.Collections.Generic.List<prironor.Shared.DTOs.Workspaces.WorkspaceListDto>>), typeof(ListBulkUpdAddressUserControl), typeof(ListBulkUpdCustomUserControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Kept only so SetupDirtyChecking can bind the Enabled state of its SaveButton.
            _buttonBar = (SaveCloseUserControl)args[0];
            // The same wrapper object is passed on to both child panels, while the view model
            // receives only its Value.
            var responseWsList = (prironor.Shared.DTOs.ViewData.ViewDataTDto<System.Collections.Generic.List<prironor.Shared.DTOs.Workspaces.WorkspaceListDto>>)args[1];
            // These casts cannot fail after CheckArgs has accepted the concrete panel types at
            // positions 2 and 3.
            _addressControl = (IMtUserControl)args[2];
            _customControl = (IMtUserControl)args[3];

            // One helper instance is shared by the view model and the address panel.
            var bulkUpdHelper = MefService.GetExportedValue<IBulkUpdateHelper>();
            // The view model is created here, not in the constructor, because it needs the
            // workspace list and the helper that arrive only through the arguments.
            SourceVm = new ListBulkUpdGeneralViewModel(VmSvcPkg, responseWsList.Value, bulkUpdHelper);

            // The view model is initialized before the child panels. The first error is returned
            // as it is, and the panels after it stay uninitialized.
            var response = SourceVm.Initialize(this);
            // On this early return Text is not yet set, and neither child panel has been
            // initialized.
            if (response.IsError)
                return response;

            // The address panel receives the list and the helper. The custom panel below receives
            // only the list.
            response = _addressControl.Initialize(new object[] { responseWsList, bulkUpdHelper });
            // An error here leaves the view model initialized and the custom panel uninitialized.
            if (response.IsError)
                return response;

            response = _customControl.Initialize(new object[] { responseWsList });
            // Only reached when the view model and the address panel both succeeded.
            if (response.IsError)
                return response;

            // Text is also the panel name used in the failure messages of ValidateAll and SaveAll.
            Text = "General Data";
            // Reaching Ok means all three parts are initialized, so the bindings can now read
            // SourceVm safely.
            return new Ok();
        }

        #pragma warning disable S138 // Functions should not have too many lines of code - only 1 line over the limit.
        /// <summary>
        /// Each text or date field pairs with a Clear toggle. The toggle is bound two-way to an
        /// IsClear flag, and the field is bound one-way so it is disabled while that flag is on.
        /// Drop-downs bind their lists and selected values to the view model itself, not to
        /// SettingsDto.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // The pattern for every text field starts here. For example, switching tgClearPrefix
            // on writes IsClearPrefix true through the two-way binding, and the one-way binding
            // then sets tbPrefix Disabled. Switching it off enables the box again.
            BindingService.Set(tbPrefix, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.NamePrefix, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearPrefix, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearPrefix, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbPrefix, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearPrefix);

            // The first name box and its toggle are also the ones the validation rule refers to.
            // Renaming them means updating InitializeValidation as well.
            BindingService.Set(tbFirstName, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.FirstName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearFirstName, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearFirstName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbFirstName, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearFirstName);

            BindingService.Set(tbMiddleName, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.MiddleName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearMiddleName, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearMiddleName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbMiddleName, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearMiddleName);

            BindingService.Set(tbLastName, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.LastName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearLastName, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearLastName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbLastName, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearLastName);

            BindingService.Set(tbSuffix, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.NameSuffix, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearSuffix, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearSuffix, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbSuffix, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearSuffix);

            BindingService.Set(tbCompanyName, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.CompanyName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearCompanyName, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearCompanyName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbCompanyName, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearCompanyName);

            BindingService.Set(tbAltName, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.AltMailingName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearAltName, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearAltMailingName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbAltName, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearAltMailingName);

            BindingService.Set(tbOtherPhone, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.OtherPhone, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearOtherPhone, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearOtherPhone, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbOtherPhone, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearOtherPhone);

            // Drop-downs have no Clear toggle. Their list and their selection both live on the
            // view model, so a change here does not pass through SettingsDto.
            BindingService.Set(ddOtherPhoneType, "DataSource", SourceVm, () => SourceVm.OtherPhoneTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            // DisplayMember is set after the list is bound and before the selected value is bound.
            // The same order is kept for every drop-down below.
            ddOtherPhoneType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddOtherPhoneType, "SelectedValue", SourceVm, () => SourceVm.SelectedOtherPhoneType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbWorkPhone, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.WorkPhone, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearWorkPhone, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearWorkPhone, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbWorkPhone, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearWorkPhone);

            BindingService.Set(ddWorkPhoneType, "DataSource", SourceVm, () => SourceVm.WorkPhoneTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddWorkPhoneType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddWorkPhoneType, "SelectedValue", SourceVm, () => SourceVm.SelectedWorkPhoneType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbWebsite, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Website, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearWebsite, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearWebsite, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbWebsite, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearWebsite);

            BindingService.Set(tbEmail, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Email, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearEmail, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearEmail, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbEmail, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearEmail);


            // Status follows the same drop-down pattern: list, then DisplayMember, then
            // SelectedValue.
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusCodeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);

            // Dates are bound through NullableValue, so a date box can stay empty instead of
            // taking a default date.
            BindingService.Set(dtStartDate, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.StartDate, DataSourceUpdateMode.OnPropertyChanged, true);
            // The flag names differ from the control names: start date uses IsClearJoinDate, end
            // date IsClearExpireDate and birthdate IsClearDob. A change must follow the
            // SettingsDto names, not the control names.
            BindingService.Set(tgClearStartDate, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearJoinDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(dtStartDate, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearJoinDate);

            BindingService.Set(dtEndDate, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.EndDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearEndDate, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearExpireDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(dtEndDate, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearExpireDate);

            BindingService.Set(dtAnniversary, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.AnniversaryDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearAnniversary, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearAnniversary, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(dtAnniversary, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearAnniversary);

            // The birthdate box and toggle sit in the right column below the anniversary row.
            BindingService.Set(dtBirthdate, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.BirthDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearBirthdate, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearDob, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(dtBirthdate, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearDob);

            BindingService.Set(ddGender, "DataSource", SourceVm, () => SourceVm.GenderList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddGender.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddGender, "SelectedValue", SourceVm, () => SourceVm.SelectedGender, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddOccupation, "DataSource", SourceVm, () => SourceVm.OccupationList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddOccupation.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddOccupation, "SelectedValue", SourceVm, () => SourceVm.SelectedOccupation, DataSourceUpdateMode.OnPropertyChanged, true);

            // Title is the only text field in the right column that has a Clear toggle, apart from
            // Comments.
            BindingService.Set(tbTitle, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Title, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearTitle, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbTitle, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearTitle);

            BindingService.Set(ddReference, "DataSource", SourceVm, () => SourceVm.ReferenceList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddReference.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddReference, "SelectedValue", SourceVm, () => SourceVm.SelectedReference, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddMailings, "DataSource", SourceVm, () => SourceVm.MailFlagList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddMailings.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddMailings, "SelectedValue", SourceVm, () => SourceVm.SelectedMailFlag, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddReports, "DataSource", SourceVm, () => SourceVm.ReportFlagList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddReports.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddReports, "SelectedValue", SourceVm, () => SourceVm.SelectedReportFlag, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddHeadOfHousehold, "DataSource", SourceVm, () => SourceVm.HeadOfHouseholdList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddHeadOfHousehold.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddHeadOfHousehold, "SelectedValue", SourceVm, () => SourceVm.SelectedHeadOfHousehold, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddFlag, "DataSource", SourceVm, () => SourceVm.FlagList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddFlag.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddFlag, "SelectedValue", SourceVm, () => SourceVm.SelectedFlag, DataSourceUpdateMode.OnPropertyChanged, true);


            // Comments is the multi-line box, and its Clear toggle disables it like the other text
            // fields.
            BindingService.Set(tbComments, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Comments, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgClearComments, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearComments, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(tbComments, "Disabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsClearComments);
            // This toggle has no paired Disabled binding. Append stays editable whether or not
            // Clear is on.
            BindingService.Set(tgAppendComments, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsAppendComments, DataSourceUpdateMode.OnPropertyChanged, true);

            // Binding an empty box writes its empty text back over the settings' null, which marks
            // them dirty before any edit, and a first real edit then reports no change: what the
            // boxes show once bound is the clean state.
            SourceVm.SettingsDto.SetClean();

            // Runs last, after every binding exists, so the Save button binding is added only once
            // the panel is fully wired.
            SetupDirtyChecking();

            // Reached only after SetClean and SetupDirtyChecking, so the panel starts clean with
            // the Save button bound.
            return new Ok();
        }
        #pragma warning restore S138

        /// <summary>
        /// Adds one rule to the list passed by reference. Rules already in the list stay in place.
        /// </summary>
        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            // Only the name is validated here, so the source control and error message are added manually
            var validTime = new ValidationRule
            {
                // Since the first name has the error provider, it has to be the target control.
                TargetControl = tbFirstName,
                ErrorMessage = "A member must include either a First and Last Name, or a Company Name",
                ValidationTest = () =>
                {
                    // The rule reads the toggle controls, not SettingsDto. It fails when Company
                    // Name and either First Name or Last Name are set to clear. Clearing first
                    // and last while keeping the company passes. Text content is not checked here.
                    if ((tgClearFirstName.Value || tgClearLastName.Value) && tgClearCompanyName.Value)
                        return false;

                    // Worked cases: first on and company on gives false; last on and company on
                    // gives false; first and last on with company off gives true; all off gives
                    // true.
                    return true;
                }
            };
            // Add the validation to the list
            rules.Add(validTime);

            // Always Ok, because adding the rule cannot fail here.
            return new Ok();
        }

        /// <summary>
        /// Returns false for both invalid input and a failed save. Only the messenger notification
        /// tells the two apart.
        /// </summary>
        public override bool SaveChanges()
        {
            // Every panel is validated before any panel saves, so an invalid address or custom
            // panel stops all writes.
            if (!ValidateAll()) return false;
            // Reached only when all three panels passed validation.
            return SaveAll();
        }

        /// <summary>
        /// Calls ValidateChildren on this panel first, then on the two child panels through their
        /// interface.
        /// </summary>
        private bool ValidateAll()
        {
            // Stays empty unless a branch fails, so a notification that is sent always starts with
            // a panel's Text.
            var failText = string.Empty;

            var isError = false;
            // The checks stop at the first invalid panel, in the order general, address, custom.
            // Only that panel's Text appears in the message.
            if (!ValidateChildren()) { failText = Text; isError = true; }
            else if (!_addressControl.ValidateChildren()) { failText = _addressControl.Text; isError = true; }
            else if (!_customControl.ValidateChildren()) { failText = _customControl.Text; isError = true; }

            // isError is set in the same branch as failText, so the two cannot disagree.
            if (isError)
            {
                // Failure is reported through the messenger, not by throwing. The caller sees only
                // the false result.
                Messenger.Default.Send(new NotificationSaveFailure(failText + " settings are not valid."));
                // No save has run at this point, so a validation failure leaves all stored data
                // untouched.
                return false;
            }

            return true;
        }

        /// <summary>
        /// The general save goes through SourceVm.SaveChanges, not through this control's
        /// SaveChanges override, so there is no recursion back into ValidateAll.
        /// </summary>
        private bool SaveAll()
        {
            var failText = string.Empty;
            // isError is set only in the branch that records the failing panel's Text.
            var isError = false;

            // The count is read before any save runs, so the final message reports the selection
            // as it stood when saving began.
            var memberCount = SourceVm.GetSelectedMemberCount();

            // Panels save in the order general, address, custom, and the first failure stops the
            // rest. Panels saved before the failure are not rolled back here, so they stay saved.
            if (!SourceVm.SaveChanges()) { failText = Text; isError = true; }
            else if (!_addressControl.SaveChanges()) { failText = _addressControl.Text; isError = true; }
            else if (!_customControl.SaveChanges()) { failText = _customControl.Text; isError = true; }

            // For example, if the address save fails, the message reads the address panel's Text
            // followed by " save failed.". The general save has already happened, and the custom
            // save is never called.
            if (isError)
            {
                // Sent as a failure notification, so the host can show it without catching
                // anything.
                Messenger.Default.Send(new NotificationSaveFailure(failText + " save failed."));
                return false;
            }

            // Sent only when all three saves succeed, with the count read before saving.
            Messenger.Default.Send(new NotificationOkMessage("Update complete. Total members updated: " + memberCount));
            // True only when all three saves returned true.
            return true;
        }

        /// <summary>
        /// Called once, at the end of InitializeDataBindings. Calling it again would register the
        /// handler a second time.
        /// </summary>
        private void SetupDirtyChecking()
        {
            // Only messages sent with the MemberBulkUpdDirty token reach the handler, and each
            // panel reports its own dirty state this way.
            Messenger.Default.Register<MemberBulkUpdDirtyMessage>(this, MessageToken.MemberBulkUpdDirty, ProcessMemberBulkUpdDirtyMessage);

            // Can save if any of the dirty bits are set.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", this, () => IsAnyDirty);
        }

        /// <summary>
        /// The message's IsDirty replaces the flag, so a panel can report going clean as well as
        /// dirty. For example, general true and address true, then address sends false: Save stays
        /// enabled. When general then sends false, IsAnyDirty becomes false and Save is disabled.
        /// </summary>
        private void ProcessMemberBulkUpdDirtyMessage(MemberBulkUpdDirtyMessage msg)
        {
            // Any type other than General, Address or Custom is ignored, so no flag changes for
            // it.
            switch (msg.BulkUpdType)
            {
                case MemberBulkUpdType.General:
                    // Assigning through the property, not the field, is what raises IsAnyDirty for
                    // the Save button binding.
                    IsGeneralDirty = msg.IsDirty;
                    break;
                case MemberBulkUpdType.Address:
                    // Goes through the property for the same reason as the general case.
                    IsAddressDirty = msg.IsDirty;
                    break;
                case MemberBulkUpdType.Custom:
                    // Goes through the property for the same reason as the general case.
                    IsCustomDirty = msg.IsDirty;
                    break;
            }
        }
        #endregion

        #region Designer

        #pragma warning disable 1591
        /// <summary>
        /// Only the components container is disposed here. The child controls in Controls go
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the designer's components, such as the tool tip, and
            // disposing it releases them with the panel.
            if (disposing && (components != null)) components.Dispose();
            // Runs whether disposing is true or false, so the base cleanup always happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each control is created, put into BeginInit, positioned, then added
        /// to Controls, and finally EndInit and ResumeLayout(false) run. Fields sit in two columns
        /// split by the separator at x 432, with Clear toggles at x 367 on the left and x 809 on
        /// the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblPrefix = new prironor.Shared.CustomControls.MtLabel();
            this.ddOtherPhoneType = new prironor.Shared.CustomControls.MtComboBox();
            this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblFirstName = new prironor.Shared.CustomControls.MtLabel();
            this.lblAnniversary = new prironor.Shared.CustomControls.MtLabel();
            this.lblEndDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblStartDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
            this.lblWebsite = new prironor.Shared.CustomControls.MtLabel();
            this.lblOtherPhoneType = new prironor.Shared.CustomControls.MtLabel();
            this.lblWorkPhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblOtherPhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblAltName = new prironor.Shared.CustomControls.MtLabel();
            this.lblCompanyName = new prironor.Shared.CustomControls.MtLabel();
            this.lblSuffix = new prironor.Shared.CustomControls.MtLabel();
            this.lblLastName = new prironor.Shared.CustomControls.MtLabel();
            this.lblMiddleName = new prironor.Shared.CustomControls.MtLabel();
            this.lblWorkPhoneType = new prironor.Shared.CustomControls.MtLabel();
            this.dtAnniversary = new prironor.Shared.CustomControls.MtDateBox();
            this.ddWorkPhoneType = new prironor.Shared.CustomControls.MtComboBox();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.tbPrefix = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFirstName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbLastName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbMiddleName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSuffix = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCompanyName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAltName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbOtherPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbWorkPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbWebsite = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgClearPrefix = new prironor.Shared.CustomControls.MtToggle();
            this.lblClear = new prironor.Shared.CustomControls.MtLabel();
            this.tgClearFirstName = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearMiddleName = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearLastName = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearSuffix = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearCompanyName = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearAltName = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearOtherPhone = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearWorkPhone = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearWebsite = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearEmail = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearStartDate = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearEndDate = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearAnniversary = new prironor.Shared.CustomControls.MtToggle();
            this.ddGender = new prironor.Shared.CustomControls.MtComboBox();
            this.lblGender = new prironor.Shared.CustomControls.MtLabel();
            this.ddOccupation = new prironor.Shared.CustomControls.MtComboBox();
            this.lblOccupation = new prironor.Shared.CustomControls.MtLabel();
            this.ddReference = new prironor.Shared.CustomControls.MtComboBox();
            this.lblReference = new prironor.Shared.CustomControls.MtLabel();
            this.tbTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabel();
            this.lblMailings = new prironor.Shared.CustomControls.MtLabel();
            this.ddMailings = new prironor.Shared.CustomControls.MtComboBox();
            this.ddReports = new prironor.Shared.CustomControls.MtComboBox();
            this.ddHeadOfHousehold = new prironor.Shared.CustomControls.MtComboBox();
            this.lblReports = new prironor.Shared.CustomControls.MtLabel();
            this.lblHeadOfHousehold = new prironor.Shared.CustomControls.MtLabel();
            this.lblFlag = new prironor.Shared.CustomControls.MtLabel();
            this.ddFlag = new prironor.Shared.CustomControls.MtComboBox();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.tgClearTitle = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearComments = new prironor.Shared.CustomControls.MtToggle();
            this.tgAppendComments = new prironor.Shared.CustomControls.MtToggle();
            this.lblAppendComments = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.tgClearBirthdate = new prironor.Shared.CustomControls.MtToggle();
            this.dtBirthdate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblBirthDate = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnniversary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAltName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAnniversary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkPhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAltName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAltName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearOtherPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAnniversary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeadOfHousehold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeadOfHousehold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppendComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppendComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthDate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = false;
            this.lblPrefix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrefix.Location = new System.Drawing.Point(4, 29);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(105, 20);
            this.lblPrefix.TabIndex = 12;
            this.lblPrefix.Text = "Prefix";
            this.lblPrefix.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrefix.ThemeName = "ControlDefault";
            this.lblPrefix.ToolTipText = null;
            // 
            // ddOtherPhoneType
            // 
            this.ddOtherPhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOtherPhoneType.AutoSelectDefaultWhenCleared = true;
            this.ddOtherPhoneType.AutoSize = false;
            this.ddOtherPhoneType.CausesValidation = false;
            this.ddOtherPhoneType.DefaultItemsCountInDropDown = 20;
            this.ddOtherPhoneType.Disabled = false;
            this.ddOtherPhoneType.DropDownAnimationEnabled = true;
            this.ddOtherPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOtherPhoneType.Location = new System.Drawing.Point(115, 237);
            this.ddOtherPhoneType.MaxDropDownItems = 20;
            this.ddOtherPhoneType.Name = "ddOtherPhoneType";
            this.ddOtherPhoneType.Size = new System.Drawing.Size(95, 20);
            this.ddOtherPhoneType.TabIndex = 16;
            this.ddOtherPhoneType.ThemeName = "ControlDefault";
            this.ddOtherPhoneType.ToolTipText = null;
            // 
            // dtEndDate
            // 
            this.dtEndDate.AutoSize = false;
            this.dtEndDate.CausesValidation = false;
            this.dtEndDate.Disabled = false;
            this.dtEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(559, 81);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 20);
            this.dtEndDate.TabIndex = 27;
            this.dtEndDate.TabStop = false;
            this.dtEndDate.ThemeName = "ControlDefault";
            this.dtEndDate.ToolTipText = null;
            this.dtEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtStartDate
            // 
            this.dtStartDate.AutoSize = false;
            this.dtStartDate.CausesValidation = false;
            this.dtStartDate.Disabled = false;
            this.dtStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(559, 55);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 20);
            this.dtStartDate.TabIndex = 25;
            this.dtStartDate.TabStop = false;
            this.dtStartDate.ThemeName = "ControlDefault";
            this.dtStartDate.ToolTipText = null;
            this.dtStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = false;
            this.lblFirstName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFirstName.Location = new System.Drawing.Point(4, 55);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(105, 20);
            this.lblFirstName.TabIndex = 13;
            this.lblFirstName.Text = "First Name";
            this.lblFirstName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFirstName.ThemeName = "ControlDefault";
            this.lblFirstName.ToolTipText = null;
            // 
            // lblAnniversary
            // 
            this.lblAnniversary.AutoSize = false;
            this.lblAnniversary.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAnniversary.Location = new System.Drawing.Point(448, 107);
            this.lblAnniversary.Name = "lblAnniversary";
            this.lblAnniversary.Size = new System.Drawing.Size(105, 20);
            this.lblAnniversary.TabIndex = 14;
            this.lblAnniversary.Text = "Anniversary";
            this.lblAnniversary.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAnniversary.ThemeName = "ControlDefault";
            this.lblAnniversary.ToolTipText = null;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = false;
            this.lblEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEndDate.Location = new System.Drawing.Point(448, 81);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(105, 20);
            this.lblEndDate.TabIndex = 15;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndDate.ThemeName = "ControlDefault";
            this.lblEndDate.ToolTipText = null;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = false;
            this.lblStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStartDate.Location = new System.Drawing.Point(448, 55);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(105, 20);
            this.lblStartDate.TabIndex = 16;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStartDate.ThemeName = "ControlDefault";
            this.lblStartDate.ToolTipText = null;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(448, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(105, 20);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.Location = new System.Drawing.Point(4, 341);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(105, 20);
            this.lblEmail.TabIndex = 18;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmail.ThemeName = "ControlDefault";
            this.lblEmail.ToolTipText = null;
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = false;
            this.lblWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWebsite.Location = new System.Drawing.Point(4, 315);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(105, 20);
            this.lblWebsite.TabIndex = 19;
            this.lblWebsite.Text = "Website";
            this.lblWebsite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWebsite.ThemeName = "ControlDefault";
            this.lblWebsite.ToolTipText = null;
            // 
            // lblOtherPhoneType
            // 
            this.lblOtherPhoneType.AutoSize = false;
            this.lblOtherPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOtherPhoneType.Location = new System.Drawing.Point(4, 237);
            this.lblOtherPhoneType.Name = "lblOtherPhoneType";
            this.lblOtherPhoneType.Size = new System.Drawing.Size(105, 20);
            this.lblOtherPhoneType.TabIndex = 20;
            this.lblOtherPhoneType.Text = "Type";
            this.lblOtherPhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOtherPhoneType.ThemeName = "ControlDefault";
            this.lblOtherPhoneType.ToolTipText = null;
            // 
            // lblWorkPhone
            // 
            this.lblWorkPhone.AutoSize = false;
            this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWorkPhone.Location = new System.Drawing.Point(4, 263);
            this.lblWorkPhone.Name = "lblWorkPhone";
            this.lblWorkPhone.Size = new System.Drawing.Size(105, 20);
            this.lblWorkPhone.TabIndex = 21;
            this.lblWorkPhone.Text = "Work Phone";
            this.lblWorkPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWorkPhone.ThemeName = "ControlDefault";
            this.lblWorkPhone.ToolTipText = null;
            // 
            // lblOtherPhone
            // 
            this.lblOtherPhone.AutoSize = false;
            this.lblOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOtherPhone.Location = new System.Drawing.Point(4, 211);
            this.lblOtherPhone.Name = "lblOtherPhone";
            this.lblOtherPhone.Size = new System.Drawing.Size(105, 20);
            this.lblOtherPhone.TabIndex = 22;
            this.lblOtherPhone.Text = "Other Phone";
            this.lblOtherPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOtherPhone.ThemeName = "ControlDefault";
            this.lblOtherPhone.ToolTipText = null;
            // 
            // lblAltName
            // 
            this.lblAltName.AutoSize = false;
            this.lblAltName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAltName.Location = new System.Drawing.Point(4, 185);
            this.lblAltName.Name = "lblAltName";
            this.lblAltName.Size = new System.Drawing.Size(105, 20);
            this.lblAltName.TabIndex = 23;
            this.lblAltName.Text = "Alt Name";
            this.lblAltName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAltName.ThemeName = "ControlDefault";
            this.lblAltName.ToolTipText = null;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = false;
            this.lblCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompanyName.Location = new System.Drawing.Point(4, 159);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(105, 20);
            this.lblCompanyName.TabIndex = 24;
            this.lblCompanyName.Text = "Company Name";
            this.lblCompanyName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompanyName.ThemeName = "ControlDefault";
            this.lblCompanyName.ToolTipText = null;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = false;
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSuffix.Location = new System.Drawing.Point(4, 133);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(105, 20);
            this.lblSuffix.TabIndex = 25;
            this.lblSuffix.Text = "Suffix";
            this.lblSuffix.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSuffix.ThemeName = "ControlDefault";
            this.lblSuffix.ToolTipText = null;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = false;
            this.lblLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastName.Location = new System.Drawing.Point(4, 107);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(105, 20);
            this.lblLastName.TabIndex = 26;
            this.lblLastName.Text = "Last Name";
            this.lblLastName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastName.ThemeName = "ControlDefault";
            this.lblLastName.ToolTipText = null;
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = false;
            this.lblMiddleName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMiddleName.Location = new System.Drawing.Point(4, 81);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(105, 20);
            this.lblMiddleName.TabIndex = 27;
            this.lblMiddleName.Text = "Middle Name";
            this.lblMiddleName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMiddleName.ThemeName = "ControlDefault";
            this.lblMiddleName.ToolTipText = null;
            // 
            // lblWorkPhoneType
            // 
            this.lblWorkPhoneType.AutoSize = false;
            this.lblWorkPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWorkPhoneType.Location = new System.Drawing.Point(4, 289);
            this.lblWorkPhoneType.Name = "lblWorkPhoneType";
            this.lblWorkPhoneType.Size = new System.Drawing.Size(105, 20);
            this.lblWorkPhoneType.TabIndex = 28;
            this.lblWorkPhoneType.Text = "Type";
            this.lblWorkPhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWorkPhoneType.ThemeName = "ControlDefault";
            this.lblWorkPhoneType.ToolTipText = null;
            // 
            // dtAnniversary
            // 
            this.dtAnniversary.AutoSize = false;
            this.dtAnniversary.CausesValidation = false;
            this.dtAnniversary.Disabled = false;
            this.dtAnniversary.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtAnniversary.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtAnniversary.Location = new System.Drawing.Point(559, 107);
            this.dtAnniversary.Name = "dtAnniversary";
            this.dtAnniversary.Size = new System.Drawing.Size(95, 20);
            this.dtAnniversary.TabIndex = 29;
            this.dtAnniversary.TabStop = false;
            this.dtAnniversary.ThemeName = "ControlDefault";
            this.dtAnniversary.ToolTipText = null;
            this.dtAnniversary.Value = new System.DateTime(((long)(0)));
            // 
            // ddWorkPhoneType
            // 
            this.ddWorkPhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddWorkPhoneType.AutoSelectDefaultWhenCleared = true;
            this.ddWorkPhoneType.AutoSize = false;
            this.ddWorkPhoneType.CausesValidation = false;
            this.ddWorkPhoneType.DefaultItemsCountInDropDown = 20;
            this.ddWorkPhoneType.Disabled = false;
            this.ddWorkPhoneType.DropDownAnimationEnabled = true;
            this.ddWorkPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddWorkPhoneType.Location = new System.Drawing.Point(115, 289);
            this.ddWorkPhoneType.MaxDropDownItems = 20;
            this.ddWorkPhoneType.Name = "ddWorkPhoneType";
            this.ddWorkPhoneType.Size = new System.Drawing.Size(95, 20);
            this.ddWorkPhoneType.TabIndex = 19;
            this.ddWorkPhoneType.ThemeName = "ControlDefault";
            this.ddWorkPhoneType.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSelectDefaultWhenCleared = true;
            this.ddStatus.AutoSize = false;
            this.ddStatus.CausesValidation = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddStatus.Location = new System.Drawing.Point(559, 29);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(163, 20);
            this.ddStatus.TabIndex = 24;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // tbPrefix
            // 
            this.tbPrefix.CausesValidation = false;
            this.tbPrefix.Disabled = false;
            this.tbPrefix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrefix.IsReadOnlyMt = false;
            this.tbPrefix.Location = new System.Drawing.Point(115, 29);
            this.tbPrefix.MaxLength = 100;
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.ShowNullText = true;
            this.tbPrefix.Size = new System.Drawing.Size(62, 20);
            this.tbPrefix.TabIndex = 0;
            this.tbPrefix.ToolTipText = null;
            // 
            // tbFirstName
            // 
            this.tbFirstName.CausesValidation = false;
            this.tbFirstName.Disabled = false;
            this.tbFirstName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbFirstName.IsReadOnlyMt = false;
            this.tbFirstName.Location = new System.Drawing.Point(115, 55);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(124, 20);
            this.tbFirstName.TabIndex = 2;
            this.tbFirstName.ToolTipText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.CausesValidation = false;
            this.tbLastName.Disabled = false;
            this.tbLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(115, 107);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(205, 20);
            this.tbLastName.TabIndex = 6;
            this.tbLastName.ToolTipText = null;
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.CausesValidation = false;
            this.tbMiddleName.Disabled = false;
            this.tbMiddleName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbMiddleName.IsReadOnlyMt = false;
            this.tbMiddleName.Location = new System.Drawing.Point(115, 81);
            this.tbMiddleName.MaxLength = 100;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.ShowNullText = true;
            this.tbMiddleName.Size = new System.Drawing.Size(125, 20);
            this.tbMiddleName.TabIndex = 4;
            this.tbMiddleName.ToolTipText = null;
            // 
            // tbSuffix
            // 
            this.tbSuffix.CausesValidation = false;
            this.tbSuffix.Disabled = false;
            this.tbSuffix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbSuffix.IsReadOnlyMt = false;
            this.tbSuffix.Location = new System.Drawing.Point(115, 133);
            this.tbSuffix.MaxLength = 100;
            this.tbSuffix.Name = "tbSuffix";
            this.tbSuffix.ShowNullText = true;
            this.tbSuffix.Size = new System.Drawing.Size(63, 20);
            this.tbSuffix.TabIndex = 8;
            this.tbSuffix.ToolTipText = null;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.CausesValidation = false;
            this.tbCompanyName.Disabled = false;
            this.tbCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbCompanyName.IsReadOnlyMt = false;
            this.tbCompanyName.Location = new System.Drawing.Point(115, 159);
            this.tbCompanyName.MaxLength = 100;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.ShowNullText = true;
            this.tbCompanyName.Size = new System.Drawing.Size(230, 20);
            this.tbCompanyName.TabIndex = 10;
            this.tbCompanyName.ToolTipText = null;
            // 
            // tbAltName
            // 
            this.tbAltName.CausesValidation = false;
            this.tbAltName.Disabled = false;
            this.tbAltName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAltName.IsReadOnlyMt = false;
            this.tbAltName.Location = new System.Drawing.Point(115, 185);
            this.tbAltName.MaxLength = 100;
            this.tbAltName.Name = "tbAltName";
            this.tbAltName.ShowNullText = true;
            this.tbAltName.Size = new System.Drawing.Size(230, 20);
            this.tbAltName.TabIndex = 12;
            this.tbAltName.ToolTipText = null;
            // 
            // tbOtherPhone
            // 
            this.tbOtherPhone.CausesValidation = false;
            this.tbOtherPhone.Disabled = false;
            this.tbOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbOtherPhone.IsReadOnlyMt = false;
            this.tbOtherPhone.Location = new System.Drawing.Point(115, 211);
            this.tbOtherPhone.MaxLength = 100;
            this.tbOtherPhone.Name = "tbOtherPhone";
            this.tbOtherPhone.ShowNullText = true;
            this.tbOtherPhone.Size = new System.Drawing.Size(95, 20);
            this.tbOtherPhone.TabIndex = 14;
            this.tbOtherPhone.ToolTipText = null;
            // 
            // tbWorkPhone
            // 
            this.tbWorkPhone.CausesValidation = false;
            this.tbWorkPhone.Disabled = false;
            this.tbWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbWorkPhone.IsReadOnlyMt = false;
            this.tbWorkPhone.Location = new System.Drawing.Point(115, 263);
            this.tbWorkPhone.MaxLength = 100;
            this.tbWorkPhone.Name = "tbWorkPhone";
            this.tbWorkPhone.ShowNullText = true;
            this.tbWorkPhone.Size = new System.Drawing.Size(95, 20);
            this.tbWorkPhone.TabIndex = 17;
            this.tbWorkPhone.ToolTipText = null;
            // 
            // tbWebsite
            // 
            this.tbWebsite.CausesValidation = false;
            this.tbWebsite.Disabled = false;
            this.tbWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbWebsite.IsReadOnlyMt = false;
            this.tbWebsite.Location = new System.Drawing.Point(115, 315);
            this.tbWebsite.MaxLength = 100;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.ShowNullText = true;
            this.tbWebsite.Size = new System.Drawing.Size(229, 20);
            this.tbWebsite.TabIndex = 20;
            this.tbWebsite.ToolTipText = null;
            // 
            // tbEmail
            // 
            this.tbEmail.CausesValidation = false;
            this.tbEmail.Disabled = false;
            this.tbEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbEmail.IsReadOnlyMt = false;
            this.tbEmail.Location = new System.Drawing.Point(115, 341);
            this.tbEmail.MaxLength = 100;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ShowNullText = true;
            this.tbEmail.Size = new System.Drawing.Size(229, 20);
            this.tbEmail.TabIndex = 22;
            this.tbEmail.ToolTipText = null;
            // 
            // tgClearPrefix
            // 
            this.tgClearPrefix.AllowAnimation = false;
            this.tgClearPrefix.AllowShowFocusCues = true;
            this.tgClearPrefix.Disabled = false;
            this.tgClearPrefix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearPrefix.Location = new System.Drawing.Point(367, 29);
            this.tgClearPrefix.Name = "tgClearPrefix";
            this.tgClearPrefix.OffText = "NO";
            this.tgClearPrefix.OnText = "Yes";
            this.tgClearPrefix.Size = new System.Drawing.Size(50, 20);
            this.tgClearPrefix.SwitchElasticity = 0.2D;
            this.tgClearPrefix.TabIndex = 1;
            this.tgClearPrefix.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearPrefix.ToolTipText = null;
            this.tgClearPrefix.Value = false;
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = false;
            this.lblClear.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblClear.Location = new System.Drawing.Point(367, 3);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(48, 20);
            this.lblClear.TabIndex = 44;
            this.lblClear.Text = "Clear";
            this.lblClear.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClear.ThemeName = "ControlDefault";
            this.lblClear.ToolTipText = null;
            // 
            // tgClearFirstName
            // 
            this.tgClearFirstName.AllowAnimation = false;
            this.tgClearFirstName.AllowShowFocusCues = true;
            this.tgClearFirstName.Disabled = false;
            this.tgClearFirstName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearFirstName.Location = new System.Drawing.Point(367, 55);
            this.tgClearFirstName.Name = "tgClearFirstName";
            this.tgClearFirstName.OffText = "NO";
            this.tgClearFirstName.OnText = "Yes";
            this.tgClearFirstName.Size = new System.Drawing.Size(50, 20);
            this.tgClearFirstName.SwitchElasticity = 0.2D;
            this.tgClearFirstName.TabIndex = 3;
            this.tgClearFirstName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearFirstName.ToolTipText = null;
            this.tgClearFirstName.Value = false;
            // 
            // tgClearMiddleName
            // 
            this.tgClearMiddleName.AllowAnimation = false;
            this.tgClearMiddleName.AllowShowFocusCues = true;
            this.tgClearMiddleName.Disabled = false;
            this.tgClearMiddleName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearMiddleName.Location = new System.Drawing.Point(367, 81);
            this.tgClearMiddleName.Name = "tgClearMiddleName";
            this.tgClearMiddleName.OffText = "NO";
            this.tgClearMiddleName.OnText = "Yes";
            this.tgClearMiddleName.Size = new System.Drawing.Size(50, 20);
            this.tgClearMiddleName.SwitchElasticity = 0.2D;
            this.tgClearMiddleName.TabIndex = 5;
            this.tgClearMiddleName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearMiddleName.ToolTipText = null;
            this.tgClearMiddleName.Value = false;
            // 
            // tgClearLastName
            // 
            this.tgClearLastName.AllowAnimation = false;
            this.tgClearLastName.AllowShowFocusCues = true;
            this.tgClearLastName.Disabled = false;
            this.tgClearLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearLastName.Location = new System.Drawing.Point(367, 107);
            this.tgClearLastName.Name = "tgClearLastName";
            this.tgClearLastName.OffText = "NO";
            this.tgClearLastName.OnText = "Yes";
            this.tgClearLastName.Size = new System.Drawing.Size(50, 20);
            this.tgClearLastName.SwitchElasticity = 0.2D;
            this.tgClearLastName.TabIndex = 7;
            this.tgClearLastName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearLastName.ToolTipText = null;
            this.tgClearLastName.Value = false;
            // 
            // tgClearSuffix
            // 
            this.tgClearSuffix.AllowAnimation = false;
            this.tgClearSuffix.AllowShowFocusCues = true;
            this.tgClearSuffix.Disabled = false;
            this.tgClearSuffix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearSuffix.Location = new System.Drawing.Point(367, 133);
            this.tgClearSuffix.Name = "tgClearSuffix";
            this.tgClearSuffix.OffText = "NO";
            this.tgClearSuffix.OnText = "Yes";
            this.tgClearSuffix.Size = new System.Drawing.Size(50, 20);
            this.tgClearSuffix.SwitchElasticity = 0.2D;
            this.tgClearSuffix.TabIndex = 9;
            this.tgClearSuffix.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearSuffix.ToolTipText = null;
            this.tgClearSuffix.Value = false;
            // 
            // tgClearCompanyName
            // 
            this.tgClearCompanyName.AllowAnimation = false;
            this.tgClearCompanyName.AllowShowFocusCues = true;
            this.tgClearCompanyName.Disabled = false;
            this.tgClearCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearCompanyName.Location = new System.Drawing.Point(367, 159);
            this.tgClearCompanyName.Name = "tgClearCompanyName";
            this.tgClearCompanyName.OffText = "NO";
            this.tgClearCompanyName.OnText = "Yes";
            this.tgClearCompanyName.Size = new System.Drawing.Size(50, 20);
            this.tgClearCompanyName.SwitchElasticity = 0.2D;
            this.tgClearCompanyName.TabIndex = 11;
            this.tgClearCompanyName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearCompanyName.ToolTipText = null;
            this.tgClearCompanyName.Value = false;
            // 
            // tgClearAltName
            // 
            this.tgClearAltName.AllowAnimation = false;
            this.tgClearAltName.AllowShowFocusCues = true;
            this.tgClearAltName.Disabled = false;
            this.tgClearAltName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearAltName.Location = new System.Drawing.Point(367, 185);
            this.tgClearAltName.Name = "tgClearAltName";
            this.tgClearAltName.OffText = "NO";
            this.tgClearAltName.OnText = "Yes";
            this.tgClearAltName.Size = new System.Drawing.Size(50, 20);
            this.tgClearAltName.SwitchElasticity = 0.2D;
            this.tgClearAltName.TabIndex = 13;
            this.tgClearAltName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearAltName.ToolTipText = null;
            this.tgClearAltName.Value = false;
            // 
            // tgClearOtherPhone
            // 
            this.tgClearOtherPhone.AllowAnimation = false;
            this.tgClearOtherPhone.AllowShowFocusCues = true;
            this.tgClearOtherPhone.Disabled = false;
            this.tgClearOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearOtherPhone.Location = new System.Drawing.Point(367, 211);
            this.tgClearOtherPhone.Name = "tgClearOtherPhone";
            this.tgClearOtherPhone.OffText = "NO";
            this.tgClearOtherPhone.OnText = "Yes";
            this.tgClearOtherPhone.Size = new System.Drawing.Size(50, 20);
            this.tgClearOtherPhone.SwitchElasticity = 0.2D;
            this.tgClearOtherPhone.TabIndex = 15;
            this.tgClearOtherPhone.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearOtherPhone.ToolTipText = null;
            this.tgClearOtherPhone.Value = false;
            // 
            // tgClearWorkPhone
            // 
            this.tgClearWorkPhone.AllowAnimation = false;
            this.tgClearWorkPhone.AllowShowFocusCues = true;
            this.tgClearWorkPhone.Disabled = false;
            this.tgClearWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearWorkPhone.Location = new System.Drawing.Point(367, 263);
            this.tgClearWorkPhone.Name = "tgClearWorkPhone";
            this.tgClearWorkPhone.OffText = "NO";
            this.tgClearWorkPhone.OnText = "Yes";
            this.tgClearWorkPhone.Size = new System.Drawing.Size(50, 20);
            this.tgClearWorkPhone.SwitchElasticity = 0.2D;
            this.tgClearWorkPhone.TabIndex = 18;
            this.tgClearWorkPhone.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearWorkPhone.ToolTipText = null;
            this.tgClearWorkPhone.Value = false;
            // 
            // tgClearWebsite
            // 
            this.tgClearWebsite.AllowAnimation = false;
            this.tgClearWebsite.AllowShowFocusCues = true;
            this.tgClearWebsite.Disabled = false;
            this.tgClearWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearWebsite.Location = new System.Drawing.Point(367, 315);
            this.tgClearWebsite.Name = "tgClearWebsite";
            this.tgClearWebsite.OffText = "NO";
            this.tgClearWebsite.OnText = "Yes";
            this.tgClearWebsite.Size = new System.Drawing.Size(50, 20);
            this.tgClearWebsite.SwitchElasticity = 0.2D;
            this.tgClearWebsite.TabIndex = 21;
            this.tgClearWebsite.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearWebsite.ToolTipText = null;
            this.tgClearWebsite.Value = false;
            // 
            // tgClearEmail
            // 
            this.tgClearEmail.AllowAnimation = false;
            this.tgClearEmail.AllowShowFocusCues = true;
            this.tgClearEmail.Disabled = false;
            this.tgClearEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearEmail.Location = new System.Drawing.Point(367, 341);
            this.tgClearEmail.Name = "tgClearEmail";
            this.tgClearEmail.OffText = "NO";
            this.tgClearEmail.OnText = "Yes";
            this.tgClearEmail.Size = new System.Drawing.Size(50, 20);
            this.tgClearEmail.SwitchElasticity = 0.2D;
            this.tgClearEmail.TabIndex = 23;
            this.tgClearEmail.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearEmail.ToolTipText = null;
            this.tgClearEmail.Value = false;
            // 
            // tgClearStartDate
            // 
            this.tgClearStartDate.AllowAnimation = false;
            this.tgClearStartDate.AllowShowFocusCues = true;
            this.tgClearStartDate.Disabled = false;
            this.tgClearStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearStartDate.Location = new System.Drawing.Point(809, 55);
            this.tgClearStartDate.Name = "tgClearStartDate";
            this.tgClearStartDate.OffText = "NO";
            this.tgClearStartDate.OnText = "Yes";
            this.tgClearStartDate.Size = new System.Drawing.Size(50, 20);
            this.tgClearStartDate.SwitchElasticity = 0.2D;
            this.tgClearStartDate.TabIndex = 26;
            this.tgClearStartDate.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearStartDate.ToolTipText = null;
            this.tgClearStartDate.Value = false;
            // 
            // tgClearEndDate
            // 
            this.tgClearEndDate.AllowAnimation = false;
            this.tgClearEndDate.AllowShowFocusCues = true;
            this.tgClearEndDate.Disabled = false;
            this.tgClearEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearEndDate.Location = new System.Drawing.Point(809, 81);
            this.tgClearEndDate.Name = "tgClearEndDate";
            this.tgClearEndDate.OffText = "NO";
            this.tgClearEndDate.OnText = "Yes";
            this.tgClearEndDate.Size = new System.Drawing.Size(50, 20);
            this.tgClearEndDate.SwitchElasticity = 0.2D;
            this.tgClearEndDate.TabIndex = 28;
            this.tgClearEndDate.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearEndDate.ToolTipText = null;
            this.tgClearEndDate.Value = false;
            // 
            // tgClearAnniversary
            // 
            this.tgClearAnniversary.AllowAnimation = false;
            this.tgClearAnniversary.AllowShowFocusCues = true;
            this.tgClearAnniversary.Disabled = false;
            this.tgClearAnniversary.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearAnniversary.Location = new System.Drawing.Point(809, 107);
            this.tgClearAnniversary.Name = "tgClearAnniversary";
            this.tgClearAnniversary.OffText = "NO";
            this.tgClearAnniversary.OnText = "Yes";
            this.tgClearAnniversary.Size = new System.Drawing.Size(50, 20);
            this.tgClearAnniversary.SwitchElasticity = 0.2D;
            this.tgClearAnniversary.TabIndex = 30;
            this.tgClearAnniversary.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearAnniversary.ToolTipText = null;
            this.tgClearAnniversary.Value = false;
            // 
            // ddGender
            // 
            this.ddGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGender.AutoSelectDefaultWhenCleared = true;
            this.ddGender.AutoSize = false;
            this.ddGender.CausesValidation = false;
            this.ddGender.DefaultItemsCountInDropDown = 20;
            this.ddGender.Disabled = false;
            this.ddGender.DropDownAnimationEnabled = true;
            this.ddGender.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddGender.Location = new System.Drawing.Point(559, 159);
            this.ddGender.MaxDropDownItems = 20;
            this.ddGender.Name = "ddGender";
            this.ddGender.Size = new System.Drawing.Size(163, 20);
            this.ddGender.TabIndex = 34;
            this.ddGender.ThemeName = "ControlDefault";
            this.ddGender.ToolTipText = null;
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = false;
            this.lblGender.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGender.Location = new System.Drawing.Point(448, 159);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(105, 20);
            this.lblGender.TabIndex = 46;
            this.lblGender.Text = "Gender";
            this.lblGender.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGender.ThemeName = "ControlDefault";
            this.lblGender.ToolTipText = null;
            // 
            // ddOccupation
            // 
            this.ddOccupation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOccupation.AutoSelectDefaultWhenCleared = true;
            this.ddOccupation.AutoSize = false;
            this.ddOccupation.CausesValidation = false;
            this.ddOccupation.DefaultItemsCountInDropDown = 20;
            this.ddOccupation.Disabled = false;
            this.ddOccupation.DropDownAnimationEnabled = true;
            this.ddOccupation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOccupation.Location = new System.Drawing.Point(559, 185);
            this.ddOccupation.MaxDropDownItems = 20;
            this.ddOccupation.Name = "ddOccupation";
            this.ddOccupation.Size = new System.Drawing.Size(163, 20);
            this.ddOccupation.TabIndex = 35;
            this.ddOccupation.ThemeName = "ControlDefault";
            this.ddOccupation.ToolTipText = null;
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = false;
            this.lblOccupation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOccupation.Location = new System.Drawing.Point(448, 185);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(105, 20);
            this.lblOccupation.TabIndex = 48;
            this.lblOccupation.Text = "Occupation";
            this.lblOccupation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOccupation.ThemeName = "ControlDefault";
            this.lblOccupation.ToolTipText = null;
            // 
            // ddReference
            // 
            this.ddReference.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddReference.AutoSelectDefaultWhenCleared = true;
            this.ddReference.AutoSize = false;
            this.ddReference.CausesValidation = false;
            this.ddReference.DefaultItemsCountInDropDown = 20;
            this.ddReference.Disabled = false;
            this.ddReference.DropDownAnimationEnabled = true;
            this.ddReference.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddReference.Location = new System.Drawing.Point(559, 237);
            this.ddReference.MaxDropDownItems = 20;
            this.ddReference.Name = "ddReference";
            this.ddReference.Size = new System.Drawing.Size(163, 20);
            this.ddReference.TabIndex = 38;
            this.ddReference.ThemeName = "ControlDefault";
            this.ddReference.ToolTipText = null;
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = false;
            this.lblReference.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReference.Location = new System.Drawing.Point(448, 237);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(105, 20);
            this.lblReference.TabIndex = 50;
            this.lblReference.Text = "Reference";
            this.lblReference.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReference.ThemeName = "ControlDefault";
            this.lblReference.ToolTipText = null;
            // 
            // tbTitle
            // 
            this.tbTitle.CausesValidation = false;
            this.tbTitle.Disabled = false;
            this.tbTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbTitle.IsReadOnlyMt = false;
            this.tbTitle.Location = new System.Drawing.Point(559, 211);
            this.tbTitle.MaxLength = 100;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ShowNullText = true;
            this.tbTitle.Size = new System.Drawing.Size(230, 20);
            this.tbTitle.TabIndex = 36;
            this.tbTitle.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTitle.Location = new System.Drawing.Point(447, 211);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(105, 20);
            this.lblTitle.TabIndex = 53;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblMailings
            // 
            this.lblMailings.AutoSize = false;
            this.lblMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMailings.Location = new System.Drawing.Point(448, 263);
            this.lblMailings.Name = "lblMailings";
            this.lblMailings.Size = new System.Drawing.Size(105, 20);
            this.lblMailings.TabIndex = 54;
            this.lblMailings.Text = "Include: Mailings";
            this.lblMailings.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMailings.ThemeName = "ControlDefault";
            this.lblMailings.ToolTipText = null;
            // 
            // ddMailings
            // 
            this.ddMailings.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddMailings.AutoSelectDefaultWhenCleared = true;
            this.ddMailings.AutoSize = false;
            this.ddMailings.CausesValidation = false;
            this.ddMailings.DefaultItemsCountInDropDown = 20;
            this.ddMailings.Disabled = false;
            this.ddMailings.DropDownAnimationEnabled = true;
            this.ddMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddMailings.Location = new System.Drawing.Point(559, 263);
            this.ddMailings.MaxDropDownItems = 20;
            this.ddMailings.Name = "ddMailings";
            this.ddMailings.Size = new System.Drawing.Size(95, 20);
            this.ddMailings.TabIndex = 39;
            this.ddMailings.ThemeName = "ControlDefault";
            this.ddMailings.ToolTipText = null;
            // 
            // ddReports
            // 
            this.ddReports.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddReports.AutoSelectDefaultWhenCleared = true;
            this.ddReports.AutoSize = false;
            this.ddReports.CausesValidation = false;
            this.ddReports.DefaultItemsCountInDropDown = 20;
            this.ddReports.Disabled = false;
            this.ddReports.DropDownAnimationEnabled = true;
            this.ddReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddReports.Location = new System.Drawing.Point(726, 263);
            this.ddReports.MaxDropDownItems = 20;
            this.ddReports.Name = "ddReports";
            this.ddReports.Size = new System.Drawing.Size(95, 20);
            this.ddReports.TabIndex = 40;
            this.ddReports.ThemeName = "ControlDefault";
            this.ddReports.ToolTipText = null;
            // 
            // ddHeadOfHousehold
            // 
            this.ddHeadOfHousehold.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddHeadOfHousehold.AutoSelectDefaultWhenCleared = true;
            this.ddHeadOfHousehold.AutoSize = false;
            this.ddHeadOfHousehold.CausesValidation = false;
            this.ddHeadOfHousehold.DefaultItemsCountInDropDown = 20;
            this.ddHeadOfHousehold.Disabled = false;
            this.ddHeadOfHousehold.DropDownAnimationEnabled = true;
            this.ddHeadOfHousehold.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddHeadOfHousehold.Location = new System.Drawing.Point(559, 290);
            this.ddHeadOfHousehold.MaxDropDownItems = 20;
            this.ddHeadOfHousehold.Name = "ddHeadOfHousehold";
            this.ddHeadOfHousehold.Size = new System.Drawing.Size(95, 20);
            this.ddHeadOfHousehold.TabIndex = 41;
            this.ddHeadOfHousehold.ThemeName = "ControlDefault";
            this.ddHeadOfHousehold.ToolTipText = null;
            // 
            // lblReports
            // 
            this.lblReports.AutoSize = false;
            this.lblReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReports.Location = new System.Drawing.Point(662, 263);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(57, 20);
            this.lblReports.TabIndex = 58;
            this.lblReports.Text = "Reports";
            this.lblReports.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReports.ThemeName = "ControlDefault";
            this.lblReports.ToolTipText = null;
            // 
            // lblHeadOfHousehold
            // 
            this.lblHeadOfHousehold.AutoSize = false;
            this.lblHeadOfHousehold.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHeadOfHousehold.Location = new System.Drawing.Point(448, 290);
            this.lblHeadOfHousehold.Name = "lblHeadOfHousehold";
            this.lblHeadOfHousehold.Size = new System.Drawing.Size(105, 20);
            this.lblHeadOfHousehold.TabIndex = 59;
            this.lblHeadOfHousehold.Text = "Head of Household";
            this.lblHeadOfHousehold.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeadOfHousehold.ThemeName = "ControlDefault";
            this.lblHeadOfHousehold.ToolTipText = null;
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = false;
            this.lblFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFlag.Location = new System.Drawing.Point(662, 289);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(57, 20);
            this.lblFlag.TabIndex = 60;
            this.lblFlag.Text = "Flag";
            this.lblFlag.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFlag.ThemeName = "ControlDefault";
            this.lblFlag.ToolTipText = null;
            // 
            // ddFlag
            // 
            this.ddFlag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFlag.AutoSelectDefaultWhenCleared = true;
            this.ddFlag.AutoSize = false;
            this.ddFlag.CausesValidation = false;
            this.ddFlag.DefaultItemsCountInDropDown = 20;
            this.ddFlag.Disabled = false;
            this.ddFlag.DropDownAnimationEnabled = true;
            this.ddFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddFlag.Location = new System.Drawing.Point(726, 289);
            this.ddFlag.MaxDropDownItems = 20;
            this.ddFlag.Name = "ddFlag";
            this.ddFlag.Size = new System.Drawing.Size(95, 20);
            this.ddFlag.TabIndex = 42;
            this.ddFlag.ThemeName = "ControlDefault";
            this.ddFlag.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.CausesValidation = false;
            this.tbComments.Disabled = false;
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(559, 316);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(230, 54);
            this.tbComments.TabIndex = 43;
            this.tbComments.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.Location = new System.Drawing.Point(448, 316);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(105, 20);
            this.lblComments.TabIndex = 63;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // tgClearTitle
            // 
            this.tgClearTitle.AllowAnimation = false;
            this.tgClearTitle.AllowShowFocusCues = true;
            this.tgClearTitle.Disabled = false;
            this.tgClearTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearTitle.Location = new System.Drawing.Point(809, 211);
            this.tgClearTitle.Name = "tgClearTitle";
            this.tgClearTitle.OffText = "NO";
            this.tgClearTitle.OnText = "Yes";
            this.tgClearTitle.Size = new System.Drawing.Size(50, 20);
            this.tgClearTitle.SwitchElasticity = 0.2D;
            this.tgClearTitle.TabIndex = 37;
            this.tgClearTitle.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearTitle.ToolTipText = null;
            this.tgClearTitle.Value = false;
            // 
            // tgClearComments
            // 
            this.tgClearComments.AllowAnimation = false;
            this.tgClearComments.AllowShowFocusCues = true;
            this.tgClearComments.Disabled = false;
            this.tgClearComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearComments.Location = new System.Drawing.Point(809, 316);
            this.tgClearComments.Name = "tgClearComments";
            this.tgClearComments.OffText = "NO";
            this.tgClearComments.OnText = "Yes";
            this.tgClearComments.Size = new System.Drawing.Size(50, 20);
            this.tgClearComments.SwitchElasticity = 0.2D;
            this.tgClearComments.TabIndex = 44;
            this.tgClearComments.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearComments.ToolTipText = null;
            this.tgClearComments.Value = false;
            // 
            // tgAppendComments
            // 
            this.tgAppendComments.AllowAnimation = false;
            this.tgAppendComments.AllowShowFocusCues = true;
            this.tgAppendComments.Disabled = false;
            this.tgAppendComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgAppendComments.Location = new System.Drawing.Point(739, 376);
            this.tgAppendComments.Name = "tgAppendComments";
            this.tgAppendComments.OffText = "NO";
            this.tgAppendComments.OnText = "Yes";
            this.tgAppendComments.Size = new System.Drawing.Size(50, 20);
            this.tgAppendComments.SwitchElasticity = 0.2D;
            this.tgAppendComments.TabIndex = 45;
            this.tgAppendComments.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgAppendComments.ToolTipText = null;
            this.tgAppendComments.Value = false;
            // 
            // lblAppendComments
            // 
            this.lblAppendComments.AutoSize = false;
            this.lblAppendComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAppendComments.Location = new System.Drawing.Point(628, 376);
            this.lblAppendComments.Name = "lblAppendComments";
            this.lblAppendComments.Size = new System.Drawing.Size(105, 20);
            this.lblAppendComments.TabIndex = 66;
            this.lblAppendComments.Text = "Append to Existing";
            this.lblAppendComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAppendComments.ThemeName = "ControlDefault";
            this.lblAppendComments.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(809, 3);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(48, 20);
            this.mtLabel1.TabIndex = 67;
            this.mtLabel1.Text = "Clear";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(432, 3);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(3, 419);
            this.mtSeparatorHorz1.TabIndex = 68;
            // 
            // tgClearBirthdate
            // 
            this.tgClearBirthdate.AllowAnimation = false;
            this.tgClearBirthdate.AllowShowFocusCues = true;
            this.tgClearBirthdate.Disabled = false;
            this.tgClearBirthdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgClearBirthdate.Location = new System.Drawing.Point(809, 133);
            this.tgClearBirthdate.Name = "tgClearBirthdate";
            this.tgClearBirthdate.OffText = "NO";
            this.tgClearBirthdate.OnText = "Yes";
            this.tgClearBirthdate.Size = new System.Drawing.Size(50, 20);
            this.tgClearBirthdate.SwitchElasticity = 0.2D;
            this.tgClearBirthdate.TabIndex = 32;
            this.tgClearBirthdate.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgClearBirthdate.ToolTipText = null;
            this.tgClearBirthdate.Value = false;
            // 
            // dtBirthdate
            // 
            this.dtBirthdate.AutoSize = false;
            this.dtBirthdate.CausesValidation = false;
            this.dtBirthdate.Disabled = false;
            this.dtBirthdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBirthdate.Location = new System.Drawing.Point(559, 133);
            this.dtBirthdate.Name = "dtBirthdate";
            this.dtBirthdate.Size = new System.Drawing.Size(95, 20);
            this.dtBirthdate.TabIndex = 31;
            this.dtBirthdate.TabStop = false;
            this.dtBirthdate.ThemeName = "ControlDefault";
            this.dtBirthdate.ToolTipText = null;
            this.dtBirthdate.Value = new System.DateTime(((long)(0)));
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = false;
            this.lblBirthDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBirthDate.Location = new System.Drawing.Point(448, 133);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Size = new System.Drawing.Size(105, 20);
            this.lblBirthDate.TabIndex = 69;
            this.lblBirthDate.Text = "Birthdate";
            this.lblBirthDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBirthDate.ThemeName = "ControlDefault";
            this.lblBirthDate.ToolTipText = null;
            // 
            // ListBulkUpdGeneralUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tgClearBirthdate);
            this.Controls.Add(this.dtBirthdate);
            this.Controls.Add(this.lblBirthDate);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.mtLabel1);
            this.Controls.Add(this.lblAppendComments);
            this.Controls.Add(this.tgAppendComments);
            this.Controls.Add(this.tgClearComments);
            this.Controls.Add(this.tgClearTitle);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.ddFlag);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.lblHeadOfHousehold);
            this.Controls.Add(this.lblReports);
            this.Controls.Add(this.ddHeadOfHousehold);
            this.Controls.Add(this.ddReports);
            this.Controls.Add(this.ddMailings);
            this.Controls.Add(this.lblMailings);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.ddReference);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.ddOccupation);
            this.Controls.Add(this.lblOccupation);
            this.Controls.Add(this.ddGender);
            this.Controls.Add(this.lblGender);
            this.Controls.Add(this.tgClearAnniversary);
            this.Controls.Add(this.tgClearEndDate);
            this.Controls.Add(this.tgClearStartDate);
            this.Controls.Add(this.tgClearEmail);
            this.Controls.Add(this.tgClearWebsite);
            this.Controls.Add(this.tgClearWorkPhone);
            this.Controls.Add(this.tgClearOtherPhone);
            this.Controls.Add(this.tgClearAltName);
            this.Controls.Add(this.tgClearCompanyName);
            this.Controls.Add(this.tgClearSuffix);
            this.Controls.Add(this.tgClearLastName);
            this.Controls.Add(this.tgClearMiddleName);
            this.Controls.Add(this.tgClearFirstName);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.tgClearPrefix);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.tbWorkPhone);
            this.Controls.Add(this.tbOtherPhone);
            this.Controls.Add(this.tbAltName);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.tbSuffix);
            this.Controls.Add(this.tbMiddleName);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.tbPrefix);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.ddWorkPhoneType);
            this.Controls.Add(this.dtAnniversary);
            this.Controls.Add(this.lblWorkPhoneType);
            this.Controls.Add(this.lblWorkPhone);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblMiddleName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.lblAltName);
            this.Controls.Add(this.lblOtherPhone);
            this.Controls.Add(this.lblOtherPhoneType);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblAnniversary);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.ddOtherPhoneType);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.dtEndDate);
            this.Name = "ListBulkUpdGeneralUserControl";
            this.Size = new System.Drawing.Size(869, 430);
            ((System.ComponentModel.ISupportInitialize)(this.lblPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnniversary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAltName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAnniversary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkPhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAltName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAltName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearOtherPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAnniversary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeadOfHousehold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeadOfHousehold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppendComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppendComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthDate)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the designer components such as toolTip1 so that Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the components container, so it is disposed with it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblPrefix;
        /// <summary>
        /// Bound to OtherPhoneTypeList and SelectedOtherPhoneType on the view model, not to
        /// SettingsDto.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddOtherPhoneType;
        /// <summary>
        /// Bound through NullableValue to EndDate and disabled by IsClearExpireDate.
        /// </summary>
        private prironor.Shared.CustomControls.MtDateBox dtEndDate;
        /// <summary>
        /// Bound through NullableValue to StartDate and disabled by IsClearJoinDate.
        /// </summary>
        private prironor.Shared.CustomControls.MtDateBox dtStartDate;
        private prironor.Shared.CustomControls.MtLabel lblFirstName;
        private prironor.Shared.CustomControls.MtLabel lblAnniversary;
        private prironor.Shared.CustomControls.MtLabel lblEndDate;
        private prironor.Shared.CustomControls.MtLabel lblStartDate;
        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtLabel lblEmail;
        private prironor.Shared.CustomControls.MtLabel lblWebsite;
        private prironor.Shared.CustomControls.MtLabel lblOtherPhoneType;
        private prironor.Shared.CustomControls.MtLabel lblWorkPhone;
        private prironor.Shared.CustomControls.MtLabel lblOtherPhone;
        private prironor.Shared.CustomControls.MtLabel lblAltName;
        private prironor.Shared.CustomControls.MtLabel lblCompanyName;
        private prironor.Shared.CustomControls.MtLabel lblSuffix;
        private prironor.Shared.CustomControls.MtLabel lblLastName;
        private prironor.Shared.CustomControls.MtLabel lblMiddleName;
        private prironor.Shared.CustomControls.MtLabel lblWorkPhoneType;
        /// <summary>
        /// Bound through NullableValue to AnniversaryDate and disabled by IsClearAnniversary.
        /// </summary>
        private prironor.Shared.CustomControls.MtDateBox dtAnniversary;
        private prironor.Shared.CustomControls.MtComboBox ddWorkPhoneType;
        /// <summary>
        /// Bound to StatusCodeList and SelectedStatus on the view model.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        /// <summary>
        /// The text boxes from here to tbEmail each bind Text to one SettingsDto string and take
        /// Disabled from their paired IsClear flag.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrefix;
        /// <summary>
        /// Besides its bindings, this box is the target control of the name validation rule.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbFirstName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLastName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMiddleName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSuffix;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCompanyName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAltName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbOtherPhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbWorkPhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbWebsite;
        private prironor.Shared.CustomControls.MtTextBoxControl tbEmail;
        /// <summary>
        /// Header label over the left column of Clear toggles. mtLabel1 is the matching header over
        /// the right column.
        /// </summary>
        private prironor.Shared.CustomControls.MtLabel lblClear;
        /// <summary>
        /// The Clear toggles from here to tgClearAnniversary bind Value two-way to one IsClear flag
        /// each, and that flag disables the paired field.
        /// </summary>
        private prironor.Shared.CustomControls.MtToggle tgClearPrefix;
        /// <summary>
        /// Also read directly by the validation rule, together with tgClearLastName and
        /// tgClearCompanyName.
        /// </summary>
        private prironor.Shared.CustomControls.MtToggle tgClearFirstName;
        private prironor.Shared.CustomControls.MtToggle tgClearMiddleName;
        private prironor.Shared.CustomControls.MtToggle tgClearLastName;
        private prironor.Shared.CustomControls.MtToggle tgClearSuffix;
        /// <summary>
        /// Read by the validation rule. With this toggle on, turning on either first or last name
        /// Clear fails validation.
        /// </summary>
        private prironor.Shared.CustomControls.MtToggle tgClearCompanyName;
        private prironor.Shared.CustomControls.MtToggle tgClearAltName;
        private prironor.Shared.CustomControls.MtToggle tgClearOtherPhone;
        private prironor.Shared.CustomControls.MtToggle tgClearWorkPhone;
        private prironor.Shared.CustomControls.MtToggle tgClearWebsite;
        private prironor.Shared.CustomControls.MtToggle tgClearEmail;
        private prironor.Shared.CustomControls.MtToggle tgClearStartDate;
        private prironor.Shared.CustomControls.MtToggle tgClearEndDate;
        private prironor.Shared.CustomControls.MtToggle tgClearAnniversary;
        /// <summary>
        /// Bound to GenderList and SelectedGender on the view model.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddGender;
        private prironor.Shared.CustomControls.MtLabel lblGender;
        private prironor.Shared.CustomControls.MtComboBox ddOccupation;
        private prironor.Shared.CustomControls.MtLabel lblOccupation;
        /// <summary>
        /// Bound to ReferenceList and SelectedReference on the view model.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddReference;
        private prironor.Shared.CustomControls.MtLabel lblReference;
        /// <summary>
        /// Bound to Title and disabled by IsClearTitle.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbTitle;
        private prironor.Shared.CustomControls.MtLabel lblTitle;
        private prironor.Shared.CustomControls.MtLabel lblMailings;
        /// <summary>
        /// Bound to MailFlagList and SelectedMailFlag. ddReports, on the same row, uses
        /// ReportFlagList.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddMailings;
        private prironor.Shared.CustomControls.MtComboBox ddReports;
        /// <summary>
        /// Bound to HeadOfHouseholdList and SelectedHeadOfHousehold. ddFlag, on the same row, uses
        /// FlagList.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddHeadOfHousehold;
        private prironor.Shared.CustomControls.MtLabel lblReports;
        private prironor.Shared.CustomControls.MtLabel lblHeadOfHousehold;
        private prironor.Shared.CustomControls.MtLabel lblFlag;
        private prironor.Shared.CustomControls.MtComboBox ddFlag;
        /// <summary>
        /// Multi-line box bound to Comments and disabled by IsClearComments.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtToggle tgClearTitle;
        private prironor.Shared.CustomControls.MtToggle tgClearComments;
        /// <summary>
        /// Bound to IsAppendComments, and it has no Disabled binding of its own.
        /// </summary>
        private prironor.Shared.CustomControls.MtToggle tgAppendComments;
        private prironor.Shared.CustomControls.MtLabel lblAppendComments;
        /// <summary>
        /// Header for the right column of Clear toggles at x 809.
        /// </summary>
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        /// <summary>
        /// Divides the left and right field columns.
        /// </summary>
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        /// <summary>
        /// Bound to IsClearDob, which disables dtBirthdate.
        /// </summary>
        private prironor.Shared.CustomControls.MtToggle tgClearBirthdate;
        /// <summary>
        /// Bound through NullableValue to BirthDate, so the box can stay empty.
        /// </summary>
        private prironor.Shared.CustomControls.MtDateBox dtBirthdate;
        private prironor.Shared.CustomControls.MtLabel lblBirthDate;
        #endregion
    }
}

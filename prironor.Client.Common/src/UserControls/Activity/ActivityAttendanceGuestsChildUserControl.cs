/*
 * Edits one guest's attendance record (name, email, home phone, address, comments and sex) inside
 * a list-maintenance child pane. InitializeStart takes the save/close button control from its
 * arguments, builds the view model and subscribes to its record-changed event. Each time the
 * record changes, the field bindings are torn down and rebuilt against the new record. The sex
 * list and choice and the pane's enabled state bind to the view model itself rather than to the
 * record. Validation requires a sex and a name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Args;
using prironor.Client.Common.ViewModels.Activity;

namespace prironor.Client.Common.UserControls.Activity
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendanceGuestsChildUserControl : MtListMaintChildUserControl
    {
        #region Fields
        /// <summary>The save close buttons</summary>
        ISaveCloseButtonControl _saveCloseButtons;
        #endregion
        #region Constructor
        /// <summary>
        /// MEF creates this control with a non-shared policy, so each import gets its own instance
        /// with its own view model and bindings.
        /// </summary>
        public ActivityAttendanceGuestsChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        #endregion

        #region Properties
        /// <summary>The source vm</summary>
        ActivityAttendanceGuestsChildViewModel SourceVm { get; set; }
        #endregion

        #region Initialization Methods
        /// <summary>The source vm on source record changed</summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Remove any old databindings
            BindingService.Remove(_saveCloseButtons.SaveButton);
            // Every binding is removed first, even when the new record is null, so no control
            // stays tied to the previous record and a rebind never stacks a second binding on the
            // same property.
            BindingService.Remove(tbName);
            BindingService.Remove(tbAddress);
            BindingService.Remove(tbComments);
            BindingService.Remove(tbEmail);
            BindingService.Remove(tbHmPhone);
            BindingService.Remove(btnSendEmail);

            // With no record, the controls stay unbound after the removals above.
            if (SourceVm.RecordToEdit != null)
            {
                // Set New Data Bindings

                // on the save button
                // in OneWay mode
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
                // The text fields bind two-way with OnPropertyChanged, so the record receives each
                // edit as it is typed rather than when focus leaves.
                BindingService.Set(tbName, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GuestName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbAddress, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GuestAddress, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbComments, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GuestComments, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbEmail, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GuestEmail, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbHmPhone, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GuestHomePhone, DataSourceUpdateMode.OnPropertyChanged, true);
                // Send Email is enabled only while the record reports an email set, and like the
                // save button it binds one way, from record to control.
                BindingService.SetOneWay(btnSendEmail, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsGuestEmailSet);
            }
        }
        /// <summary>The initialize start</summary>
        /// <param name="args">The args</param>
        /// <returns>An i result</returns>
        protected override IResult InitializeStart(object[] args)
        {
            IResult retval = new Ok();
            // The only accepted argument is the save/close button control; anything else ends
            // start-up with an invalid-argument error before any state is set.
            if(!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // A new view model is built on each start and initialized against this control, and an
            // error from it is returned at once, leaving events and buttons unwired.
            SourceVm = new ActivityAttendanceGuestsChildViewModel(VmSvcPkg);
            retval = SourceVm.Initialize(this);
            if (retval.IsError)
            {
                return retval;
            }

            // Removing the same method group before adding it keeps a repeated start from running
            // the rebind handler twice.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // This must follow view-model creation, since it wires SourceVm events and the email
            // button's source.
            SetupButtons();

            return retval;
        }
        /// <summary>The initialize data bindings</summary>
        /// <returns>An i result</returns>
        protected override IResult InitializeDataBindings()
        {
            // GenderList
            BindingService.Set(ddGender, "DataSource", SourceVm, () => SourceVm.GenderList
                , DataSourceUpdateMode.OnPropertyChanged, true);
            // The combo shows the member named DisplayValueProperty of each list item.
            ddGender.DisplayMember = nameof(GenderListDto.DisplayValueProperty);
            // SelectedGender
            BindingService.Set(ddGender, "SelectedValue", SourceVm, () => SourceVm.SelectedGender
                , DataSourceUpdateMode.OnPropertyChanged, true);
            // The whole pane, not just single fields, is disabled whenever the view model is not
            // in edit mode.
            BindingService.SetOneWay(this, "Enabled",
                SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }
        /// <summary>The initialize validation</summary>
        /// <param name="rules">The rules</param>
        /// <returns>An i result</returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule;

            rule = new ValidationRule()
            {
                TargetControl = ddGender,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // This tests the combo's shown text, not SelectedValue; empty text fails with
                    // "Please select a value."
                    if (string.IsNullOrEmpty(ddGender.Text))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only a null or empty name fails; a name made only of spaces passes.
                    if (string.IsNullOrEmpty(tbName.Text))
                    {
                        return false;
                    } 
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }
        /// <summary>The get source view model</summary>
        /// <returns>An i list maint child view model base</returns>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // This returns the view model created in InitializeStart, and null before that has
            // run.
            return SourceVm;
        }
        /// <summary>The setup buttons</summary>
        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged -= (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            // Stored comments picked through this button go into the comments box.
            btnStoredComments.SetTargetTextBox(tbComments);
            // The view model's method is passed as a delegate rather than a list taken now,
            // together with the person-detail workspace type.
            btnSendEmail.SetTargets(SourceVm.GetEmailAddressList, Enum.WorkspaceTypeEnum.PersonDetail);
        }
        #endregion
    }
}

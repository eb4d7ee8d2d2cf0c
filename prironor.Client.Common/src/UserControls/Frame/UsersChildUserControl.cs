/*
 * Edit panel for a single user record in a list-maintenance frame. InitializeStart takes the
 * save/close button control from its arguments, creates the UsersChildViewModel, subscribes to its
 * record-changed event and wires the three image buttons. InitializeDataBindings binds values that
 * belong to the view model itself. Each time the edited record changes, the handler drops the old
 * field bindings and rebinds them to the new record. Validation requires a selected security group
 * and a non-empty user name that is not on the reserved list.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Frame
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class UsersChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Assigned in InitializeStart, so GetSourceViewModel returns null until that has run
        /// successfully.
        /// </summary>
        private UsersChildViewModel SourceVm { get; set; }
        /// <summary>
        /// Taken from args[0] in InitializeStart; the record handler binds its SaveButton, so that
        /// handler must not run before this is set.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public UsersChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Every binding is removed first so that no control stays tied to the previous record
        /// before the new one is bound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, System.EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbUserName);
            BindingService.Remove(tbEmail);
            BindingService.Remove(tbPhone);
            BindingService.Remove(tbAddress);
            BindingService.Remove(tbComments);
            BindingService.Remove(tbRealName);
            BindingService.Remove(tgActive);
            BindingService.Remove(dtCreated);
            BindingService.Remove(dtUpdated);
            BindingService.Remove(dtLastLogin);
            BindingService.Remove(ddSecurityGroup);

            // When no record is selected, the controls are left with no bindings at all.
            if (SourceVm.RecordToEdit != null)
            {
                // The Save button is enabled only while the current record has unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

                // User name, active toggle and security group all take their Enabled state from
                // IsNormalUser, so they are locked together.
                BindingService.SetOneWay(tbUserName, nameof(tbUserName.Enabled),
                    SourceVm, () => SourceVm.IsNormalUser);

                BindingService.SetOneWay(tgActive, nameof(tgActive.Enabled),
                    SourceVm, () => SourceVm.IsNormalUser);

                // Editable fields use Set, while the three date boxes below use SetOneWay; those
                // boxes are read-only in the designer.
                BindingService.Set(tbUserName, nameof(tbUserName.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UserName);

                BindingService.Set(tbEmail, nameof(tbEmail.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UserEmail);

                BindingService.Set(tbPhone, nameof(tbPhone.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UserPhone);

                BindingService.Set(tbAddress, nameof(tbAddress.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UserAddress);

                BindingService.Set(tbComments, nameof(tbComments.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Comments);

                BindingService.Set(tbRealName, nameof(tbRealName.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RealName);

                BindingService.Set(tgActive, nameof(tgActive.Value),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive);

                BindingService.SetOneWay(dtCreated, nameof(dtCreated.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CreatedDate);

                BindingService.SetOneWay(dtUpdated, nameof(dtUpdated.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UpdatedDate);

                BindingService.SetOneWay(dtLastLogin, nameof(dtLastLogin.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastLoginDate);

                // The list source is bound before the selected value, and DisplayMember names the
                // item property shown in the drop-down.
                BindingService.Set(ddSecurityGroup, nameof(ddSecurityGroup.DataSource),
                    SourceVm, () => SourceVm.SecurityGroupList);
                ddSecurityGroup.DisplayMember = "DisplayValueProperty";
                BindingService.Set(ddSecurityGroup, nameof(ddSecurityGroup.SelectedValue),
                    SourceVm, () => SourceVm.SelectedSecurityGroup);

                BindingService.SetOneWay(ddSecurityGroup, nameof(ddSecurityGroup.Enabled),
                    SourceVm, () => SourceVm.IsNormalUser);

            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Exactly one argument implementing ISaveCloseButtonControl is expected; otherwise an
            // error is returned before any view model is created.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new UsersChildViewModel(VmSvcPkg);
            // On failure the method returns before the record-changed handler is attached, so no
            // field bindings will ever be made.
            var res = SourceVm.Initialize(this);
            if (res.IsError)
            {
                return res;
            }

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Lets Enter add a new line in the multiline address box.
            tbAddress.AcceptsReturn = true;

            SetupButtons();

            return res;
        }

        /// <summary>
        /// These bindings target the view model rather than the record, so they are set once and
        /// are not redone on record change. The whole control is enabled only in edit mode.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(tbPassword, nameof(tbPassword.Text),
                SourceVm, () => SourceVm.PasswordMaskDisplayText);
            BindingService.SetOneWay(btnOpenSecurityGroup, nameof(btnOpenSecurityGroup.Enabled),
                SourceVm, () => SourceVm.IsSecurityGroupDisplayEnabled);
            BindingService.SetOneWay(this, nameof(Enabled),
                SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        /// <summary>
        /// Three rules are appended to the caller's list, two of them on the user name box.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = ddSecurityGroup,
                ErrorMessage = "Please select a value.",
                ValidationTest = (() =>
                {
                    // The rule also fails if the view model has not been created.
                    if (SourceVm?.SelectedSecurityGroup == null)
                        return false;

                    return true;
                })
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbUserName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() =>
                {
                    // Checks the box's text, not the record's value.
                    if (string.IsNullOrEmpty(tbUserName.Text))
                        return false;

                    return true;
                })
            };

            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbUserName,
                ErrorMessage = "The specified user name is reserved. Please choose another.",
                ValidationTest = (() =>
                {
                    // Lower-casing makes the check case-insensitive: "Root" becomes "root" and
                    // fails. The check applies only while the box is enabled, so a reserved name
                    // shown in a locked box passes.
                    var s = tbUserName.Text.ToLower();
                    if (tbUserName.Enabled && (s == "mtadmin" || s == "system" || s == ".system" || s == "root"))
                    {
                        return false;
                    }

                    return true;
                })
            };

            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // Each time the child's edit mode changes, the cancel button text is switched to match
            // it.
            SourceVm.OnChildRecordEditModeChanged += delegate (object sender, ListMaintEditModeChangedEventArgs args)
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);

            };

            // The stored-comment button fills tbComments, and each of the other two buttons calls
            // a view-model action and is given a description string.
            btnStoredComments.SetTargetTextBox(tbComments);
            btnChangePassword.SetTargetAction(SourceVm.ChangePassword, "Set a new password for this user");
            btnOpenSecurityGroup.SetTargetAction(SourceVm.ShowSecurityGroup, "Display security group rules");

        }
    }
}

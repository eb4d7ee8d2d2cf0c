/*
 * Edit pane for a single group membership record. InitializeStart expects a GroupDataContainer and
 * a save/close button control, builds the child view model from them and subscribes to its
 * record-change event. Each time the record to edit changes, the save button, both date boxes and
 * the member box are unbound and then rebound to the new record. The whole control is enabled only
 * while the view model is in edit mode. The member is picked through the quick-select button, and
 * a validation rule rejects a record whose MemberId is still 0.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Groups.UserControls
{
    public partial class GroupMembershipChildUserControl : MtListMaintChildUserControl
    {
        private GroupDataContainer _groupData;
        private ISaveCloseButtonControl _saveCloseButtons;

        public GroupMembershipChildUserControl()
        {
            InitializeComponent();
        }

        #region Private Properties

        private GroupMembershipChildViewModel SourceVm { get; set; }

        #endregion

        #region MtListMaintChildUserControl

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Old bindings are removed first so the controls stop tracking the previous record.
            // When RecordToEdit becomes null, this leaves the controls unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(dtStartDate);
            BindingService.Remove(dtEndDate);
            BindingService.Remove(tbMemberName);

            if (SourceVm.RecordToEdit != null)
            {
                // This is a one-way binding, so Save is enabled only while the current record has
                // unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled",
                    SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.IsDirty);

                // OnPropertyChanged pushes each edit to the record at once, not on focus loss, so
                // IsDirty and the Save button update while the user types.
                BindingService.Set(dtStartDate, "NullableValue", SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.StartDate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(dtEndDate, "NullableValue", SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.EndDate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbMemberName, "Text", SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.MemberName, DataSourceUpdateMode.OnPropertyChanged, true);
            }

        }

        protected override IResult InitializeStart(params object[] args)
        {
            // The argument order is fixed: args[0] is the group data and args[1] the button
            // control. The casts below depend on this check passing.
            if (!CheckArgs(args, new[] { typeof(GroupDataContainer), typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _groupData = (GroupDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            SourceVm = new GroupMembershipChildViewModel(VmSvcPkg, _groupData);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Detaching before attaching keeps a repeated InitializeStart from running the handler
            // twice per change.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Outside edit mode the whole control, including the quick-select button, is disabled.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            var memberVr = new ValidationRule
            {
                TargetControl = tbMemberName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A MemberId of 0 means no member has been chosen yet. If SourceVm is null,
                    // the comparison is false and the rule passes.
                    if (SourceVm?.RecordToEdit.MemberId == 0)
                    {
                        return false;
                    }

                    return true;
                }
            };

            rules.Add(memberVr);


            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The cancel button's caption follows the record's edit mode.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // The chosen member is handed to SourceVm.SetMember, because the member text box
            // itself is read-only.
            btnMemberQuickSelect.SetTargetForSingle(SourceVm.SetMember, "Choose an existing member.");
        }

        #endregion MtListMaintChildUserControl
    }
}

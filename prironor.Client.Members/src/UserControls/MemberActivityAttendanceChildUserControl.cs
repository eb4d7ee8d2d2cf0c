/*
 * Edits one activity attendance through a MemberActivityAttendanceChildViewModel that
 * InitializeStart builds from the workspace container passed in its arguments. InitializeStart
 * must run first: it stores the save/close buttons, creates and initializes the view model,
 * subscribes to its record changes and wires the buttons. InitializeDataBindings then binds the
 * lists, dates, times and totals to that view model. Whenever the record being edited changes, the
 * record-level bindings (save button, sponsor, comments) are torn down and rebuilt against the new
 * record.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    /// <summary>
    /// Child editor for one of the member's activity attendances: the activity, status, role,
    /// times, sponsor and comments, with buttons that open the attendance's postings and guests.
    /// </summary>
    public partial class MemberActivityAttendanceChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Save and close buttons owned by the host, taken from args[1]; the save button's Enabled
        /// is bound to the current record's IsDirty.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public MemberActivityAttendanceChildUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created in InitializeStart and null until then, so every other member here relies on
        /// that call having run.
        /// </summary>
        private MemberActivityAttendanceChildViewModel SourceVm { get; set; }

        #region Overrides

        /// <summary>
        /// Rebinds each time SourceVm.RecordToEdit changes, because these bindings target the
        /// record object itself rather than the view model.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Unbind every record control first so a previous record's bindings never stay
            // attached; this also leaves them unbound when the new record is null.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbSponsor);
            BindingService.Remove(tbComments);

            if (SourceVm.RecordToEdit == null) return;

            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            BindingService.SetOneWay(tbSponsor, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SponsorMemberName);
            // Comments use Set, while the read-only sponsor box uses SetOneWay.
            BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceComments);
        }

        protected override IResult InitializeStart(object[] args)
        {
            // args must be the workspace data container followed by the save/close button control;
            // otherwise an error result is returned and nothing is assigned.
            if (!CheckArgs(args, typeof(IWorkspaceDataContainer), typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            SourceVm = new MemberActivityAttendanceChildViewModel(VmSvcPkg, (IWorkspaceDataContainer)args[0], Mef.MefService.GetExportedValue<IRemoteReportService>());

            var r = SourceVm.Initialize(this);
            // On failure the record-change handler is not subscribed and the buttons are not
            // wired.
            if (r.IsError) return r;

            // Removing first keeps a repeated InitializeStart from attaching the handler twice;
            // removing a handler that was never added does nothing.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            // Returns the view model's Initialize result rather than a fresh Ok.
            return r;
        }

        protected override IResult InitializeDataBindings()
        {
            // Disables the whole control, and with it every child control, while the view model is
            // not in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            BindingService.Set(ddActivity, "DataSource", SourceVm, () => SourceVm.ActivityList);
            // Each combo box shows its items' DisplayValueProperty, and its SelectedValue is bound
            // to the matching view-model selection.
            ddActivity.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddActivity, "SelectedValue", SourceVm, () => SourceVm.SelectedActivity);
            // The activity can only be chosen for an attendance not yet saved.
            BindingService.SetOneWay(ddActivity, "Enabled", SourceVm, () => SourceVm.IsActivityEditable);

            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.AttendanceStatusList);
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedAttendanceStatus);

            BindingService.Set(ddRole, "DataSource", SourceVm, () => SourceVm.AttendanceRoleList);
            ddRole.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddRole, "SelectedValue", SourceVm, () => SourceVm.SelectedAttendanceRole);

            // Start and end are each split into a date box and a time box bound to separate
            // view-model properties.
            BindingService.Set(dtStartDate, "NullableValue", SourceVm, () => SourceVm.SelectedAttendanceStartDate);
            BindingService.Set(dtStartTime, "Value", SourceVm, () => SourceVm.SelectedAttendanceStartTime);
            BindingService.Set(dtEndDate, "NullableValue", SourceVm, () => SourceVm.SelectedAttendanceEndDate);
            BindingService.Set(dtEndTime, "Value", SourceVm, () => SourceVm.SelectedAttendanceEndTime);
            BindingService.SetOneWay(dtStartDate, "ToolTipText", SourceVm, () => SourceVm.StartDateToolTip);
            BindingService.SetOneWay(dtEndDate, "ToolTipText", SourceVm, () => SourceVm.EndDateToolTip);

            // Balance and guest total are display-only and follow the view model.
            BindingService.SetOneWay(emPostingBalance, "Value", SourceVm, () => SourceVm.PostingBalance);
            BindingService.SetOneWay(tbGuestTotal, "Text", SourceVm, () => SourceVm.GuestTotal);

            return new Ok();
        }

        /// <summary>
        /// Gives the base class the view model; this is null before InitializeStart.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region Private Methods

        private void SetupButtons()
        {
            // Keeps the host's cancel button text in step with the child record's edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // A member picked with the quick-select button is passed to SetSponsor; the sponsor
            // box then shows it through the one-way SponsorMemberName binding.
            btnSponsor.SetTargetForSingle(result => SourceVm.SetSponsor(result), "Choose the member who sponsors this attendance.");
            btnClearSponsor.ToolTipText = "Remove the sponsor.";
            btnClearSponsor.ClickSecure += (e, p) => SourceVm.ClearSponsor();

            // Stored comments are loaded into tbComments, whose Text is bound to
            // AttendanceComments.
            btnStoredComments.SetTargetTextBox(tbComments);

            btnPostings.ToolTipText = "Maintain the postings of this attendance.";
            btnPostings.ClickSecure += (e, p) => SourceVm.ManageAttendancePostings();
            btnGuests.ToolTipText = "Maintain the guests of this attendance.";
            btnGuests.ClickSecure += (e, p) => SourceVm.ManageAttendanceGuests();
        }

        #endregion
    }
}

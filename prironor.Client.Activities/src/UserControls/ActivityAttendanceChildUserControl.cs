/*
 * Edit panel for one attendance record of an activity, shown as the child of a list-maintenance
 * view. InitializeStart builds the view model from the activity data and subscribes to its
 * record-changed event. Each time the selected record changes, the record-bound controls are
 * unbound and then rebound to the new record. The status and role drop-downs stay bound to the
 * view model throughout. The whole panel is enabled only in edit mode, and the save/close bar's
 * cancel text follows that mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// Edits the attendance record chosen in the attendance list of the activity.
    /// </summary>
    public class ActivityAttendanceChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Shared activity data from the caller, passed on to the view model.
        /// </summary>
        private ActivityDataContainer _activityData;
        /// <summary>
        /// Save/close bar whose save button and cancel text this panel drives.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public ActivityAttendanceChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ActivityAttendanceChildViewModel SourceVm { get; set; }

        #region Overrides

        /// <summary>
        /// Bindings are removed first, whether or not there is a new record, so no control stays
        /// bound to the previous one. With no record, the fields are left unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbAttendee);
            BindingService.Remove(dtStartDate);
            BindingService.Remove(dtEndDate);
            BindingService.Remove(tbComments);

            if (SourceVm.RecordToEdit == null) return;

            // The attendee name is one-way because its box is read-only and the attendee is chosen
            // with the quick-select button. Dates and comments write back to the record on each
            // change.
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            BindingService.SetOneWay(tbAttendee, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendeeName);
            BindingService.Set(dtStartDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceStartDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtEndDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceEndDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceComments, DataSourceUpdateMode.OnPropertyChanged, true);
        }

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ActivityDataContainer), typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _activityData = (ActivityDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            SourceVm = new ActivityAttendanceChildViewModel(VmSvcPkg, _activityData);
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Unsubscribing before subscribing keeps a single handler even if InitializeStart runs
            // again on this control.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Edit mode switches the cancel text on the save/close bar. The quick-select button
            // passes one chosen member to SetMember, and Guests calls ManageGuests on the view
            // model.
            SourceVm.OnChildRecordEditModeChanged += (sender, e) => _saveCloseButtons.SetListMaintCancelText(e.IsEditMode);
            btnMemberQuickSelect.SetTargetForSingle(SourceVm.SetMember);
            btnGuests.Click += (s, e) => SourceVm.ManageGuests();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Outside edit mode the panel is disabled, and with it every child control.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            // These drop-downs bind to the view model with the binding service's default update
            // mode, unlike the record fields.
            ddStatus.DisplayMember = nameof(AttendanceStatusListDto.DisplayValueProperty);
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus);
            ddRole.DisplayMember = nameof(AttendanceRoleListDto.DisplayValueProperty);
            BindingService.Set(ddRole, "DataSource", SourceVm, () => SourceVm.RoleList);
            BindingService.Set(ddRole, "SelectedValue", SourceVm, () => SourceVm.SelectedRole);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // A missing view model, a missing record or a member id of 0 all count as no attendee
            // chosen.
            rules.Add(new ValidationRule
            {
                TargetControl = tbAttendee,
                ErrorMessage = "Please choose an attendee.",
                ValidationTest = () => (SourceVm?.RecordToEdit?.AttendanceMemberId ?? 0) != 0
            });
            rules.Add(new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddStatus.SelectedItem != null
            });
            // Passes when either date is empty. Otherwise the end must be on or after the start,
            // so a start on the 5th with an end on the 4th fails, while the same day passes.
            rules.Add(new ValidationRule
            {
                TargetControl = dtEndDate,
                ErrorMessage = "The end date cannot be before the start date.",
                ValidationTest = () => SourceVm?.RecordToEdit?.AttendanceEndDate == null
                                       || SourceVm.RecordToEdit.AttendanceStartDate == null
                                       || SourceVm.RecordToEdit.AttendanceEndDate >= SourceVm.RecordToEdit.AttendanceStartDate
            });
            return new Ok();
        }

        /// <summary>
        /// Gives the list-maintenance base the view model that owns the current record.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private MtLabel lblAttendee;
        private MtTextBoxControl tbAttendee;
        private AttendeeQuickSelectButton btnMemberQuickSelect;
        private MtButton btnGuests;
        private MtLabel lblStatus;
        private MtComboBox ddStatus;
        private MtLabel lblRole;
        private MtComboBox ddRole;
        private MtLabel lblStartDate;
        private MtDateBox dtStartDate;
        private MtLabel lblEndDate;
        private MtDateBox dtEndDate;
        private MtLabel lblComments;
        private MtTextBoxControl tbComments;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Label and value rows are 26 pixels apart, from y 8 to 138. Guests comes last in tab
        /// order at 7, after comments, and the comments box is anchored on all sides so it grows
        /// with the panel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblAttendee = new MtLabel();
            tbAttendee = new MtTextBoxControl();
            btnMemberQuickSelect = new AttendeeQuickSelectButton();
            btnGuests = new MtButton();
            lblStatus = new MtLabel();
            ddStatus = new MtComboBox();
            lblRole = new MtLabel();
            ddRole = new MtComboBox();
            lblStartDate = new MtLabel();
            dtStartDate = new MtDateBox { Format = DateTimePickerFormat.Short };
            lblEndDate = new MtLabel();
            dtEndDate = new MtDateBox { Format = DateTimePickerFormat.Short };
            lblComments = new MtLabel();
            tbComments = new MtTextBoxControl();
            SuspendLayout();
            SetLabel(lblAttendee, "lblAttendee", "Attendee", 8);
            tbAttendee.IsReadOnlyMt = true;
            tbAttendee.Location = new Point(115, 8);
            tbAttendee.Name = "tbAttendee";
            tbAttendee.Size = new Size(250, 20);
            tbAttendee.TabIndex = 0;
            btnMemberQuickSelect.Location = new Point(370, 6);
            btnMemberQuickSelect.Name = "btnMemberQuickSelect";
            btnMemberQuickSelect.Size = new Size(24, 24);
            btnMemberQuickSelect.TabIndex = 1;
            btnGuests.Location = new Point(400, 6);
            btnGuests.Name = "btnGuests";
            btnGuests.Size = new Size(80, 24);
            btnGuests.TabIndex = 7;
            btnGuests.Text = "Guests...";
            SetLabel(lblStatus, "lblStatus", "Status", 34);
            ddStatus.Location = new Point(115, 34);
            ddStatus.Name = "ddStatus";
            ddStatus.Size = new Size(180, 20);
            ddStatus.TabIndex = 2;
            SetLabel(lblRole, "lblRole", "Role", 60);
            ddRole.Location = new Point(115, 60);
            ddRole.Name = "ddRole";
            ddRole.Size = new Size(180, 20);
            ddRole.TabIndex = 3;
            SetLabel(lblStartDate, "lblStartDate", "Start Date", 86);
            dtStartDate.Location = new Point(115, 86);
            dtStartDate.Name = "dtStartDate";
            dtStartDate.Size = new Size(120, 20);
            dtStartDate.TabIndex = 4;
            SetLabel(lblEndDate, "lblEndDate", "End Date", 112);
            dtEndDate.Location = new Point(115, 112);
            dtEndDate.Name = "dtEndDate";
            dtEndDate.Size = new Size(120, 20);
            dtEndDate.TabIndex = 5;
            SetLabel(lblComments, "lblComments", "Comments", 138);
            tbComments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbComments.Location = new Point(115, 138);
            tbComments.Multiline = true;
            tbComments.Name = "tbComments";
            tbComments.Size = new Size(400, 60);
            tbComments.TabIndex = 6;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                lblAttendee, tbAttendee, btnMemberQuickSelect, btnGuests, lblStatus, ddStatus, lblRole, ddRole,
                lblStartDate, dtStartDate, lblEndDate, dtEndDate, lblComments, tbComments
            });
            Name = "ActivityAttendanceChildUserControl";
            Size = new Size(772, 248);
            ResumeLayout(false);
        }

        /// <summary>
        /// Places a right-aligned 105 by 20 label at x 4, left of the values that start at x 115.
        /// </summary>
        private static void SetLabel(MtLabel label, string name, string text, int top)
        {
            label.AutoSize = false;
            label.Location = new Point(4, top);
            label.Name = name;
            label.Size = new Size(105, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
        }

        #endregion
    }
}

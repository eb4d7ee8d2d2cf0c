/*
 * Edit form for one ActivityStatusAttendanceLimitDto: a status picker and a numeric limit.
 * InitializeStart needs three things: the record, the save/close bar and, inside the view data's
 * own args, the whole list of limits. The record and the list go to the view model. After binding,
 * the save button follows the record's dirty flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls
{
    [Export]
    public class ActivityAttendanceLimitMaintUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;
        private IContainer components;
        private MtComboBox ddStatus;
        private MtLabel lblStatus;
        private MtSpinControl spLimit;
        private MtLabel lblLimit;

        public ActivityAttendanceLimitMaintUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ActivityAttendanceLimitMaintViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // First check: the outer args must be the view data, then the save/close bar.
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<ActivityStatusAttendanceLimitDto>), typeof(SaveCloseUserControl) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            var viewData = (ViewDataTDto<ActivityStatusAttendanceLimitDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];
            // Second check, on the view data's own args: the first entry must be the list of
            // status limits, which the view model receives along with the record.
            if (!CheckArgs(viewData.Args, new[] { typeof(BindingList<ActivityStatusAttendanceLimitDto>) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            var list = (BindingList<ActivityStatusAttendanceLimitDto>)viewData.Args[0];

            SourceVm = new ActivityAttendanceLimitMaintViewModel(VmSvcPkg, viewData.Value, list);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);
            // The limit writes back to the record on each spinner change, and the save button
            // follows the record's dirty flag one way.
            BindingService.Set(spLimit, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceLimit, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Only runs validation; returns true when the status rule below and the other child
            // checks pass.
            return ValidateChildren();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Only the status is checked; the limit has no rule.
            rules.Add(new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddStatus.SelectedItem != null
            });
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            ddStatus.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two rows, 26 pixels apart. The spinner's maximum is 999999, and its minimum is the
        /// control's default.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ddStatus = new MtComboBox();
            lblStatus = new MtLabel();
            spLimit = new MtSpinControl();
            lblLimit = new MtLabel();
            SuspendLayout();
            lblStatus.AutoSize = false;
            lblStatus.Location = new Point(4, 3);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(105, 20);
            lblStatus.Text = "Status";
            lblStatus.TextAlignment = ContentAlignment.MiddleRight;
            ddStatus.Location = new Point(115, 3);
            ddStatus.Name = "ddStatus";
            ddStatus.Size = new Size(221, 20);
            ddStatus.TabIndex = 0;
            lblLimit.AutoSize = false;
            lblLimit.Location = new Point(4, 29);
            lblLimit.Name = "lblLimit";
            lblLimit.Size = new Size(105, 20);
            lblLimit.Text = "Limit";
            lblLimit.TextAlignment = ContentAlignment.MiddleRight;
            spLimit.Location = new Point(115, 29);
            spLimit.Maximum = 999999;
            spLimit.Name = "spLimit";
            spLimit.Size = new Size(80, 20);
            spLimit.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblStatus);
            Controls.Add(ddStatus);
            Controls.Add(lblLimit);
            Controls.Add(spLimit);
            Name = "ActivityAttendanceLimitMaintUserControl";
            Size = new Size(366, 97);
            ResumeLayout(false);
        }
    }
}

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
    /// <summary>
    /// Front desk editor of one attendance record; Save is enabled while the record has changes.
    /// </summary>
    public class FrontDeskEditAttendanceUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;

        public FrontDeskEditAttendanceUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private FrontDeskEditAttendanceViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ViewDataTDto<FrontDeskAttendanceDto>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var viewData = (ViewDataTDto<FrontDeskAttendanceDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new FrontDeskEditAttendanceViewModel(VmSvcPkg, viewData.Value);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var dto = SourceVm.RecordToEdit;

            BindingService.SetOneWay(tbAttendee, "Text", dto, () => dto.AttendeeName);
            BindingService.SetOneWay(tbActivity, "Text", dto, () => dto.ActivityName);
            ddStatus.DisplayMember = nameof(AttendanceStatusListDto.DisplayValueProperty);
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus);
            ddRole.DisplayMember = nameof(AttendanceRoleListDto.DisplayValueProperty);
            BindingService.Set(ddRole, "DataSource", SourceVm, () => SourceVm.RoleList);
            BindingService.Set(ddRole, "SelectedValue", SourceVm, () => SourceVm.SelectedRole);
            BindingService.Set(dtCheckIn, "NullableValue", dto, () => dto.AttendanceStartDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtCheckOut, "NullableValue", dto, () => dto.AttendanceEndDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbComments, "Text", dto, () => dto.AttendanceComments, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", dto, () => dto.IsDirty);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            rules.Add(new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddStatus.SelectedItem != null
            });
            rules.Add(new ValidationRule
            {
                TargetControl = dtCheckOut,
                ErrorMessage = "The check-out time cannot be before the check-in time.",
                ValidationTest = () => SourceVm.RecordToEdit.AttendanceEndDate == null
                                       || SourceVm.RecordToEdit.AttendanceStartDate == null
                                       || SourceVm.RecordToEdit.AttendanceEndDate >= SourceVm.RecordToEdit.AttendanceStartDate
            });
            return new Ok();
        }

        public override bool SaveChanges()
        {
            return ValidateChildren() && SourceVm.SaveChanges();
        }

        #region Component Designer generated code

        private IContainer components;
        private MtLabel lblAttendee;
        private MtTextBoxControl tbAttendee;
        private MtLabel lblActivity;
        private MtTextBoxControl tbActivity;
        private MtLabel lblStatus;
        private MtComboBox ddStatus;
        private MtLabel lblRole;
        private MtComboBox ddRole;
        private MtLabel lblCheckIn;
        private MtDateBox dtCheckIn;
        private MtLabel lblCheckOut;
        private MtDateBox dtCheckOut;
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

        private void InitializeComponent()
        {
            components = new Container();
            lblAttendee = new MtLabel();
            tbAttendee = new MtTextBoxControl();
            lblActivity = new MtLabel();
            tbActivity = new MtTextBoxControl();
            lblStatus = new MtLabel();
            ddStatus = new MtComboBox();
            lblRole = new MtLabel();
            ddRole = new MtComboBox();
            lblCheckIn = new MtLabel();
            dtCheckIn = new MtDateBox { Format = DateTimePickerFormat.Short };
            lblCheckOut = new MtLabel();
            dtCheckOut = new MtDateBox { Format = DateTimePickerFormat.Short };
            lblComments = new MtLabel();
            tbComments = new MtTextBoxControl();
            SuspendLayout();
            SetRow(lblAttendee, tbAttendee, "tbAttendee", "Attendee", 8, 0);
            tbAttendee.IsReadOnlyMt = true;
            SetRow(lblActivity, tbActivity, "tbActivity", "Activity", 34, 1);
            tbActivity.IsReadOnlyMt = true;
            SetRow(lblStatus, ddStatus, "ddStatus", "Status", 60, 2);
            SetRow(lblRole, ddRole, "ddRole", "Role", 86, 3);
            SetRow(lblCheckIn, dtCheckIn, "dtCheckIn", "Checked In", 112, 4);
            SetRow(lblCheckOut, dtCheckOut, "dtCheckOut", "Checked Out", 138, 5);
            SetRow(lblComments, tbComments, "tbComments", "Comments", 164, 6);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                lblAttendee, tbAttendee, lblActivity, tbActivity, lblStatus, ddStatus, lblRole, ddRole,
                lblCheckIn, dtCheckIn, lblCheckOut, dtCheckOut, lblComments, tbComments
            });
            Name = "FrontDeskEditAttendanceUserControl";
            Size = new Size(420, 189);
            ResumeLayout(false);
        }

        private static void SetRow(MtLabel label, Control value, string valueName, string text, int top, int tabIndex)
        {
            label.AutoSize = false;
            label.Location = new Point(4, top);
            label.Name = "lbl" + text.Replace(" ", string.Empty);
            label.Size = new Size(100, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
            value.Location = new Point(110, top);
            value.Name = valueName;
            value.Size = new Size(250, 20);
            value.TabIndex = tabIndex;
        }

        #endregion
    }
}

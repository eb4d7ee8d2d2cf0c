/*
 * Edits several attendance records at once through one ActivityAttendanceQuickEditDto. Each toggle
 * writes the record's editable flag for its field, and the value control's Enabled binding reads
 * that same flag. InitializeStart takes the save/close bar first and the view data second, the
 * reverse of the other maintenance forms, and builds the view model from the record. Validation
 * needs at least one field marked and a selection in each marked drop-down.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// Quick edit of several attendees: each field has a toggle that marks it to be changed, and
    /// only marked fields are enabled.
    /// </summary>
    public class ActivityAttendanceQuickEditUserControl : MtUserControlBase
    {
        /// <summary>
        /// The caller's save/close bar; its save button is switched on once the bindings are set.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        public ActivityAttendanceQuickEditUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ActivityAttendanceQuickEditViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Order matters: save/close bar first, view data second. A mismatch returns an
            // invalid-argument error.
            if (!CheckArgs(args, typeof(SaveCloseUserControl), typeof(ViewDataTDto<ActivityAttendanceQuickEditDto>)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _buttonBar = (SaveCloseUserControl)args[0];
            var viewData = (ViewDataTDto<ActivityAttendanceQuickEditDto>)args[1];

            SourceVm = new ActivityAttendanceQuickEditViewModel(VmSvcPkg, viewData.Value);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var dto = SourceVm.RecordToEdit;

            // Toggles bind two-way to the record's editable flags, so marking a field sets the
            // flag that the Enabled bindings below read.
            BindingService.Set(tgStatus, "Value", dto, () => dto.IsStatusEditable, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgRole, "Value", dto, () => dto.IsRoleEditable, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgStartDate, "Value", dto, () => dto.IsStartDateEditable, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgEndDate, "Value", dto, () => dto.IsEndDateEditable, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgComments, "Value", dto, () => dto.IsCommentsEditable, DataSourceUpdateMode.OnPropertyChanged, true);

            // Status and role bind to the view model's lists and selections, while dates and
            // comments bind straight to the record.
            ddStatus.DisplayMember = nameof(AttendanceStatusListDto.DisplayValueProperty);
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus);
            ddRole.DisplayMember = nameof(AttendanceRoleListDto.DisplayValueProperty);
            BindingService.Set(ddRole, "DataSource", SourceVm, () => SourceVm.RoleList);
            BindingService.Set(ddRole, "SelectedValue", SourceVm, () => SourceVm.SelectedRole);
            BindingService.Set(dtStartDate, "NullableValue", dto, () => dto.AttendanceStartDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtEndDate, "NullableValue", dto, () => dto.AttendanceEndDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbComments, "Text", dto, () => dto.AttendanceComments, DataSourceUpdateMode.OnPropertyChanged, true);

            // Each value is enabled only while its field is marked to be changed.
            BindingService.SetOneWay(ddStatus, "Enabled", dto, () => dto.IsStatusEditable);
            BindingService.SetOneWay(ddRole, "Enabled", dto, () => dto.IsRoleEditable);
            BindingService.SetOneWay(dtStartDate, "Enabled", dto, () => dto.IsStartDateEditable);
            BindingService.SetOneWay(dtEndDate, "Enabled", dto, () => dto.IsEndDateEditable);
            BindingService.SetOneWay(tbComments, "Enabled", dto, () => dto.IsCommentsEditable);

            // Set once rather than bound to a dirty flag, so saving is always offered and the
            // validation rules decide whether SaveChanges succeeds.
            _buttonBar.SaveButton.Enabled = true;
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Fails when no toggle is on. The error is shown against the status toggle, the first
            // in the form.
            rules.Add(new ValidationRule
            {
                TargetControl = tgStatus,
                ErrorMessage = "Please mark at least one field to change.",
                ValidationTest = () => SourceVm.IsAnythingEditable
            });
            // An unmarked status passes whatever is selected, while a marked one needs a
            // selection. Dates and comments have no rule, so a marked one may be left empty.
            rules.Add(new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => !SourceVm.RecordToEdit.IsStatusEditable || ddStatus.SelectedItem != null
            });
            rules.Add(new ValidationRule
            {
                TargetControl = ddRole,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => !SourceVm.RecordToEdit.IsRoleEditable || ddRole.SelectedItem != null
            });
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // True only if every rule passes; nothing is written in this method.
            return ValidateChildren();
        }

        #region Component Designer generated code

        private IContainer components;
        private MtToggle tgStatus;
        private MtLabel lblStatus;
        private MtComboBox ddStatus;
        private MtToggle tgRole;
        private MtLabel lblRole;
        private MtComboBox ddRole;
        private MtToggle tgStartDate;
        private MtLabel lblStartDate;
        private MtDateBox dtStartDate;
        private MtToggle tgEndDate;
        private MtLabel lblEndDate;
        private MtDateBox dtEndDate;
        private MtToggle tgComments;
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
        /// Rows are 26 pixels apart, from y 8 to 112, with the toggles at tab indexes 0, 2, 4, 6
        /// and 8. Comments is made multiline and resized to 220 by 60 after SetRow has set it to
        /// 220 by 20.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tgStatus = new MtToggle();
            lblStatus = new MtLabel();
            ddStatus = new MtComboBox();
            tgRole = new MtToggle();
            lblRole = new MtLabel();
            ddRole = new MtComboBox();
            tgStartDate = new MtToggle();
            lblStartDate = new MtLabel();
            dtStartDate = new MtDateBox { Format = DateTimePickerFormat.Short };
            tgEndDate = new MtToggle();
            lblEndDate = new MtLabel();
            dtEndDate = new MtDateBox { Format = DateTimePickerFormat.Short };
            tgComments = new MtToggle();
            lblComments = new MtLabel();
            tbComments = new MtTextBoxControl();
            SuspendLayout();
            SetRow(tgStatus, lblStatus, ddStatus, "ddStatus", "Status", 8, 0);
            SetRow(tgRole, lblRole, ddRole, "ddRole", "Role", 34, 2);
            SetRow(tgStartDate, lblStartDate, dtStartDate, "dtStartDate", "Start Date", 60, 4);
            SetRow(tgEndDate, lblEndDate, dtEndDate, "dtEndDate", "End Date", 86, 6);
            SetRow(tgComments, lblComments, tbComments, "tbComments", "Comments", 112, 8);
            tbComments.Multiline = true;
            tbComments.Size = new Size(220, 60);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                tgStatus, lblStatus, ddStatus, tgRole, lblRole, ddRole, tgStartDate, lblStartDate, dtStartDate,
                tgEndDate, lblEndDate, dtEndDate, tgComments, lblComments, tbComments
            });
            Name = "ActivityAttendanceQuickEditUserControl";
            Size = new Size(400, 180);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lays out a toggle at x 4, a label at x 58 and a value at x 154 on one row. Toggle and
        /// label names drop the spaces from the text, so Start Date gives tgStartDate and
        /// lblStartDate. The value takes the tab index after its toggle, so Role's toggle is 2 and
        /// its drop-down is 3.
        /// </summary>
        private static void SetRow(MtToggle toggle, MtLabel label, Control value, string valueName, string text, int top, int tabIndex)
        {
            toggle.Location = new Point(4, top);
            toggle.Name = "tg" + text.Replace(" ", string.Empty);
            toggle.OffText = "NO";
            toggle.OnText = "YES";
            toggle.Size = new Size(50, 20);
            toggle.TabIndex = tabIndex;
            label.AutoSize = false;
            label.Location = new Point(58, top);
            label.Name = "lbl" + text.Replace(" ", string.Empty);
            label.Size = new Size(90, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
            value.Location = new Point(154, top);
            value.Name = valueName;
            value.Size = new Size(220, 20);
            value.TabIndex = tabIndex + 1;
        }

        #endregion
    }
}

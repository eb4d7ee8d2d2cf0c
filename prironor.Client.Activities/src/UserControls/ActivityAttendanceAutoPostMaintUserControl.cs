/*
 * Form body for editing one ActivityAttendanceAutoPostDto: status, posting type, payment method,
 * amount, check number, comments and two yes/no flags. InitializeStart takes the record from the
 * view data, keeps the shared save/close bar, then builds and initialises the view model around
 * the record. InitializeDataBindings then binds the three drop-downs to the view model's lists and
 * selections, and binds the other fields straight to the record. The save button follows the
 * record's dirty flag, and SaveChanges only reports whether validation passes.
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
    public class ActivityAttendanceAutoPostMaintUserControl : MtUserControlBase
    {
        /// <summary>
        /// The caller's save/close bar, kept so its save button can be bound to the record's dirty
        /// state.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private IContainer components;
        private MtLabel lblStatus;
        private MtComboBox ddStatus;
        private MtLabel lblPostingType;
        private MtComboBox ddPostingType;
        private MtLabel lblAmount;
        private MtTextBoxControl tbAmount;
        private MtLabel lblPaymentMethod;
        private MtComboBox ddPaymentMethod;
        private MtLabel lblCheck;
        private MtTextBoxControl tbCheck;
        private MtLabel lblComments;
        private MtTextBoxControl tbComments;
        private MtLabel lblOptional;
        private MtToggle tgOptional;
        private MtLabel lblActive;
        private MtToggle tgActive;

        public ActivityAttendanceAutoPostMaintUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Set only in InitializeStart; the binding code reads it, so InitializeStart must have run
        /// first.
        /// </summary>
        private ActivityAttendanceAutoPostMaintViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The args are expected as the view data, then the save/close bar. If CheckArgs
            // rejects them, an invalid-argument error comes back before any field is set.
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<ActivityAttendanceAutoPostDto>), typeof(SaveCloseUserControl) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            var viewData = (ViewDataTDto<ActivityAttendanceAutoPostDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new ActivityAttendanceAutoPostMaintViewModel(VmSvcPkg, viewData.Value);
            // The form's initialisation result is whatever the view model's Initialize returns.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var dto = SourceVm.RecordToEdit;
            // Each drop-down gets its list binding before its selected-value binding, so there are
            // items to select when the selection is applied. Item text comes from
            // DisplayValueProperty.
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddPostingType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddPaymentMethod, "DataSource", SourceVm, () => SourceVm.PaymentMethodList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddPaymentMethod.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPaymentMethod, "SelectedValue", SourceVm, () => SourceVm.SelectedPaymentMethod, DataSourceUpdateMode.OnPropertyChanged, true);
            // Amount writes to the record only when the box validates, not on each change as the
            // other fields do, so a half-typed number is not pushed early.
            BindingService.Set(tbAmount, "Text", dto, () => dto.Amount, DataSourceUpdateMode.OnValidation, true);
            BindingService.Set(tbCheck, "Text", dto, () => dto.CheckNumber, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbComments, "Text", dto, () => dto.Comments, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgOptional, "Value", dto, () => dto.IsOptional, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgActive, "Value", dto, () => dto.IsActive, DataSourceUpdateMode.OnPropertyChanged, true);
            // One-way: the save button is enabled only while the record reports itself dirty.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", dto, () => dto.IsDirty);
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Saving here is validation only. It returns true when every child control passes,
            // including the three rules below; nothing is written in this method.
            return ValidateChildren();
        }

        /// <summary>
        /// Each drop-down must have a selected item; amount, check number and comments are not
        /// checked.
        /// </summary>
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
                TargetControl = ddPostingType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddPostingType.SelectedItem != null
            });
            rules.Add(new ValidationRule
            {
                TargetControl = ddPaymentMethod,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddPaymentMethod.SelectedItem != null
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
        /// Rows are 26 pixels apart, from y 3 to 185. Labels sit at x 4 and are 105 wide, and
        /// values start at x 115, so a 221-wide value ends at 336, inside the 363-wide control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblStatus = new MtLabel();
            ddStatus = new MtComboBox();
            lblPostingType = new MtLabel();
            ddPostingType = new MtComboBox();
            lblAmount = new MtLabel();
            tbAmount = new MtTextBoxControl();
            lblPaymentMethod = new MtLabel();
            ddPaymentMethod = new MtComboBox();
            lblCheck = new MtLabel();
            tbCheck = new MtTextBoxControl();
            lblComments = new MtLabel();
            tbComments = new MtTextBoxControl();
            lblOptional = new MtLabel();
            tgOptional = new MtToggle();
            lblActive = new MtLabel();
            tgActive = new MtToggle();
            SuspendLayout();
            SetRow(lblStatus, ddStatus, "ddStatus", "Status", 3, 0, 221);
            SetRow(lblPostingType, ddPostingType, "ddPostingType", "Posting Type", 29, 1, 221);
            SetRow(lblAmount, tbAmount, "tbAmount", "Amount", 55, 2, 100);
            SetRow(lblPaymentMethod, ddPaymentMethod, "ddPaymentMethod", "Payment Method", 81, 3, 221);
            SetRow(lblCheck, tbCheck, "tbCheck", "Check Number", 107, 4, 100);
            SetRow(lblComments, tbComments, "tbComments", "Comments", 133, 5, 221);
            SetRow(lblOptional, tgOptional, "tgOptional", "Optional", 159, 6, 50);
            SetRow(lblActive, tgActive, "tgActive", "Active", 185, 7, 50);
            tgOptional.OffText = tgActive.OffText = "NO";
            tgOptional.OnText = tgActive.OnText = "YES";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                lblStatus, ddStatus, lblPostingType, ddPostingType, lblAmount, tbAmount, lblPaymentMethod, ddPaymentMethod,
                lblCheck, tbCheck, lblComments, tbComments, lblOptional, tgOptional, lblActive, tgActive
            });
            Name = "ActivityAttendanceAutoPostMaintUserControl";
            Size = new Size(363, 210);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lays out one label and value pair on a row at the given top. The label name is lbl plus
        /// the value name after its first two characters, so ddPostingType gives lblPostingType.
        /// </summary>
        private static void SetRow(MtLabel label, Control value, string valueName, string text, int top, int tabIndex, int width)
        {
            label.AutoSize = false;
            label.Location = new Point(4, top);
            label.Name = "lbl" + valueName.Substring(2);
            label.Size = new Size(105, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
            value.Location = new Point(115, top);
            value.Name = valueName;
            value.Size = new Size(width, 20);
            value.TabIndex = tabIndex;
        }
    }
}

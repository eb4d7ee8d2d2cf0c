/*
 * Edits one attendance-report record with a report picker and three YES/NO toggles: print at
 * check-in, print at check-out, and active. InitializeStart checks and unpacks its arguments, then
 * builds and initialises the view model. InitializeDataBindings reads SourceVm and _buttonBar, so
 * it depends on InitializeStart having succeeded first. The report picker binds to the view model,
 * and the toggles bind to its RecordToEdit. SaveChanges only runs the two rules added in
 * InitializeValidation. The caller's Save button follows the record's IsDirty flag.
 */
using prironor.Shared.CustomControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.ViewModels;
using prironor.Shared.Helpers;
using prironor.Client.Activities.ViewModels;
using Telerik.WinControls.UI;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.UserControls;
using prironor.Shared.DTOs.Reports;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// Exported through MEF so the host can compose this panel rather than create it directly.
    /// </summary>
    [Export]
    public class ActivityAttendanceReportMaintUserControl : MtUserControlBase
    {
        /// <summary>
        /// Comes from the caller as the second argument rather than being created here; only its
        /// SaveButton is used, for the Enabled binding.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// Owns the tooltip and is released in Dispose.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private MtComboBox ddReport;
        private MtLabel lblReport;
        private MtToggle tgCheckIn;
        private MtLabel lblCheckIn;
        private MtToggle tgCheckOut;
        private MtLabel lblCheckOut;
        private MtLabel lblActive;
        private MtToggle tgActive;

        public ActivityAttendanceReportMaintUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart reaches the view model construction; the bindings
        /// dereference it.
        /// </summary>
        private ActivityAttendanceReportMaintViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Both args must be present and of these types in this order: the view data first,
            // then the button bar whose Save button is bound below.
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<ActivityAttendanceReportDto>), typeof(SaveCloseUserControl) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            // These casts rely on the type check just above having passed for both positions.
            var viewData = (ViewDataTDto<ActivityAttendanceReportDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];
            // The view data's Args must itself hold a BindingList of the same DTO type as its
            // first element; otherwise initialisation fails with the same invalid-argument error.
            if (!CheckArgs(viewData.Args, new[] { typeof(BindingList<ActivityAttendanceReportDto>) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            ActivityAttendanceReportDto dto = viewData.Value;
            BindingList<ActivityAttendanceReportDto> list = (BindingList<ActivityAttendanceReportDto>)viewData.Args[0];

            // The view model is built from the record being edited and the list it belongs to, so
            // data bindings can only be set up after this has succeeded.
            SourceVm = new ActivityAttendanceReportMaintViewModel(VmSvcPkg, dto, list);
            // A failed view model initialisation is passed back as is, with SourceVm already
            // assigned.
            IResult initResult = SourceVm.Initialize(this);
            if (initResult.IsError) { return initResult; }

            return new Ok();
        }
        
        protected override IResult InitializeDataBindings()
        {
            // The list comes from ReportsList, and the chosen entry goes two-way to SelectedReport
            // on every change.
            BindingService.Set(ddReport, "DataSource", SourceVm, () => SourceVm.ReportsList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Set between the DataSource and SelectedValue bindings so items show their display
            // text before a selection is applied.
            ddReport.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddReport, "SelectedValue", SourceVm, () => SourceVm.SelectedReport, DataSourceUpdateMode.OnPropertyChanged, true);

            // With OnPropertyChanged, each flip of a toggle updates RecordToEdit at once rather
            // than when focus leaves the control.
            BindingService.Set(tgCheckIn, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsPrintOnCheckIn, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgCheckOut, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsPrintOnCheckOut, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgActive, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive, DataSourceUpdateMode.OnPropertyChanged, true);
            // Save stays disabled until the record reports a change; binding is one-way so the
            // button never writes back to the record.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Saving here only runs the validation rules; the result reports whether every rule
            // passed.
            return ValidateChildren();
        }

        /// <summary>
        /// The list arrives by reference and this method only appends to it, adding one rule for
        /// the report picker and one for the print toggles.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = ddReport,
                ErrorMessage = "Please select a value.",
                ValidationTest = delegate
                {
                    // An empty selection fails, so a report must always be chosen before saving.
                    if (ddReport.SelectedItem == null)
                    { return false; }
                    return true;
                }
            };
            rules.Add(rule);

            // The rule is attached to tgCheckIn even though it reads both toggles, so its message
            // appears beside the check-in toggle. For example, Check-In NO with Check-Out YES
            // passes.
            rule = new ValidationRule()
            {
                TargetControl = tgCheckIn,
                ErrorMessage = "Please select whether the report should run at Check-In, Check-Out or both.",
                ValidationTest = delegate
                {
                    // At least one print moment is required: both toggles off fails, while either
                    // or both on passes.
                    if (tgCheckIn.Value == false && tgCheckOut.Value == false)
                    { return false; }
                    return true;
                }
            };
            rules.Add(rule);
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            // Starts input at the report picker, which also has TabIndex 0.
            ddReport.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed in every case, whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in fixed positions, and AutoScaleMode None means they are not
        /// rescaled. Right-aligned labels sit at x 4, and inputs start at x 115. The Check-Out
        /// label and toggle share the check-in row at y 29. BeginInit/EndInit and
        /// Suspend/ResumeLayout bracket the property settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip1 = new ToolTip(components);
            ddReport = new MtComboBox();
            lblReport = new MtLabel();
            tgCheckIn = new MtToggle();
            lblCheckIn = new MtLabel();
            tgCheckOut = new MtToggle();
            lblCheckOut = new MtLabel();
            lblActive = new MtLabel();
            tgActive = new MtToggle();
            ((ISupportInitialize)ddReport).BeginInit();
            ((ISupportInitialize)lblReport).BeginInit();
            ((ISupportInitialize)tgCheckIn).BeginInit();
            ((ISupportInitialize)lblCheckIn).BeginInit();
            ((ISupportInitialize)tgCheckOut).BeginInit();
            ((ISupportInitialize)lblCheckOut).BeginInit();
            ((ISupportInitialize)lblActive).BeginInit();
            ((ISupportInitialize)tgActive).BeginInit();
            SuspendLayout();
            // 
            // ddReport
            // 
            ddReport.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddReport.AutoSize = false;
            ddReport.DefaultItemsCountInDropDown = 20;
            ddReport.Location = new Point(115, 3);
            ddReport.MaxDropDownItems = 20;
            ddReport.Name = "ddReport";
            ddReport.Size = new Size(221, 20);
            ddReport.TabIndex = 0;
            ddReport.ThemeName = "ControlDefault";
            ddReport.ToolTipText = null;
            // 
            // lblReport
            // 
            lblReport.AutoSize = false;
            lblReport.Location = new Point(4, 2);
            lblReport.Name = "lblReport";
            lblReport.Size = new Size(105, 20);
            lblReport.TabIndex = 12;
            lblReport.Text = "Report Name";
            lblReport.TextAlignment = ContentAlignment.MiddleRight;
            lblReport.ThemeName = "ControlDefault";
            lblReport.ToolTipText = null;
            // 
            // tgCheckIn
            // 
            tgCheckIn.Location = new Point(115, 29);
            tgCheckIn.Name = "tgCheckIn";
            tgCheckIn.OffText = "NO";
            tgCheckIn.OnText = "YES";
            tgCheckIn.Size = new Size(50, 20);
            tgCheckIn.TabIndex = 1;
            tgCheckIn.ToolTipText = null;
            // 
            // lblCheckIn
            // 
            lblCheckIn.AutoSize = false;
            lblCheckIn.Location = new Point(4, 29);
            lblCheckIn.Name = "lblCheckIn";
            lblCheckIn.Size = new Size(105, 20);
            lblCheckIn.TabIndex = 25;
            lblCheckIn.Text = "Print at Check-In";
            lblCheckIn.TextAlignment = ContentAlignment.MiddleRight;
            lblCheckIn.ThemeName = "ControlDefault";
            lblCheckIn.ToolTipText = null;
            // 
            // tgCheckOut
            // 
            tgCheckOut.Location = new Point(242, 29);
            tgCheckOut.Name = "tgCheckOut";
            tgCheckOut.OffText = "NO";
            tgCheckOut.OnText = "YES";
            tgCheckOut.Size = new Size(50, 20);
            tgCheckOut.TabIndex = 2;
            tgCheckOut.ToolTipText = null;
            // 
            // lblCheckOut
            // 
            lblCheckOut.AutoSize = false;
            lblCheckOut.Location = new Point(171, 29);
            lblCheckOut.Name = "lblCheckOut";
            lblCheckOut.Size = new Size(65, 20);
            lblCheckOut.TabIndex = 27;
            lblCheckOut.Text = "Check-Out";
            lblCheckOut.TextAlignment = ContentAlignment.MiddleRight;
            lblCheckOut.ThemeName = "ControlDefault";
            lblCheckOut.ToolTipText = null;
            // 
            // lblActive
            // 
            lblActive.AutoSize = false;
            lblActive.Location = new Point(4, 55);
            lblActive.Name = "lblActive";
            lblActive.Size = new Size(105, 20);
            lblActive.TabIndex = 29;
            lblActive.Text = "Active";
            lblActive.TextAlignment = ContentAlignment.MiddleRight;
            lblActive.ThemeName = "ControlDefault";
            lblActive.ToolTipText = null;
            // 
            // tgActive
            // 
            tgActive.Location = new Point(115, 55);
            tgActive.Name = "tgActive";
            tgActive.OffText = "NO";
            tgActive.OnText = "YES";
            tgActive.Size = new Size(50, 20);
            tgActive.TabIndex = 3;
            tgActive.ToolTipText = null;
            // 
            // ActivityAttendanceReportMaintUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblActive);
            Controls.Add(tgActive);
            Controls.Add(lblCheckOut);
            Controls.Add(tgCheckOut);
            Controls.Add(lblCheckIn);
            Controls.Add(tgCheckIn);
            Controls.Add(lblReport);
            Controls.Add(ddReport);
            Name = "ActivityAttendanceReportMaintUserControl";
            Size = new Size(366, 97);
            ((ISupportInitialize)ddReport).EndInit();
            ((ISupportInitialize)lblReport).EndInit();
            ((ISupportInitialize)tgCheckIn).EndInit();
            ((ISupportInitialize)lblCheckIn).EndInit();
            ((ISupportInitialize)tgCheckOut).EndInit();
            ((ISupportInitialize)lblCheckOut).EndInit();
            ((ISupportInitialize)lblActive).EndInit();
            ((ISupportInitialize)tgActive).EndInit();
            ResumeLayout(false);
        }
    }
}

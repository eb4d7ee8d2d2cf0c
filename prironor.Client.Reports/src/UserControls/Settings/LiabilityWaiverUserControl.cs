/*
 * A settings panel for a liability waiver report that edits a report title and the waiver
 * statement printed at the top of the report. Setup is staged: InitializeStart takes the ReportDto
 * argument and builds the view model, InitializeDataBindings ties both textboxes to that view
 * model's DTOs, InitializeValidation requires a title, and InitializeEnd puts in standard wording
 * when the waiver is empty. Each later stage reads SourceVm, so each depends on InitializeStart
 * having succeeded. Saving and GetSourceVm both hand work to the same view model.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Services;
using prironor.Shared.DTOs.Reports;
using System.Drawing;
using prironor.Shared.CustomControls;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls.Settings
{
    /// <summary>
    /// Liability Waiver Report Settings
    /// </summary>
    [Export("LiabilityWaiverUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LiabilityWaiverUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        #region Properties

        /// <summary>
        /// Set in InitializeStart. It stays null until that runs, and the bindings and save rely on
        /// it.
        /// </summary>
        public LiabilityWaiverViewModel SourceVm { get; private set; }

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// InitializeComponent only builds and lays out controls here; SourceVm is still null at
        /// this point, so nothing that reads it can run from the constructor.
        /// </summary>
        public LiabilityWaiverUserControl()
        {
            // DO NOT PUT ANY CONSTRUCTOR CODE HERE.
            // ALL SHOULD GO IN OVERWRITTEN InitializeStart METHOD.

            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// If the argument check fails, this returns before SourceVm is assigned, so the property
        /// stays null.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Check and save arguments.
            if (!CheckArgs(args, new[] { typeof(ReportDto) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The cast holds because CheckArgs has already matched the argument types.
            var reportDto = (ReportDto)args[0];

            // Setup the view model.
            SourceVm = new LiabilityWaiverViewModel(VmSvcPkg, reportDto);

            // On error, return before SetupButtons, so neither button gets its handler.
            var result = SourceVm.Initialize(this);
            // SourceVm is already assigned when Initialize reports an error, so GetSourceVm
            // returns that view model rather than null in this case.
            if (result.IsError)
                return result;

            // This needs tbWaiverText to exist, so it runs after InitializeComponent has created
            // the controls.
            SetupButtons();

            return new Ok();
            
        }

        /// <summary>
        /// Both bindings dereference SourceVm, CurrentReportDto and MaintDto, so they need
        /// InitializeStart to have completed. The title is bound to ActiveTitle the same way,
        /// updating on every keystroke.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // NOTE: If you need to debug these, then put the actual commands
            //       in the expression instead of using the expression evaluators.

            // Data Bindings
            BindingService.Set(tbReportTitle, "Text", SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            // OnPropertyChanged writes every keystroke to MaintDto.WaiverText, not just on leaving
            // the box. InitializeEnd reads that bound value.
            BindingService.Set(tbWaiverText, "Text", SourceVm.MaintDto, () => SourceVm.MaintDto.WaiverText, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// The list comes in by reference, and this adds one rule to it. The title box's MaxLength
        /// of 50 caps the upper length, so this test only guards the empty case.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Validation rules for all controls.
            var rule = new ValidationRule()
            {
                TargetControl = tbReportTitle,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty text fails this check. A title made only of spaces still
                    // passes.
                    return !string.IsNullOrEmpty(tbReportTitle.Text);
                }
            };
            rules.Add(rule);

             return new Ok();
        }

        /// <summary>
        /// For example, a stored waiver of "" gets the standard wording, while any user text, even
        /// a single character, is left as it is. The check reads the textbox, so it reflects
        /// MaintDto only once the binding has been set.
        /// </summary>
        protected override IResult InitializeEnd()
        {
            // Standard wording goes in only when the bound waiver text is empty. It is written to
            // MaintDto rather than to the textbox, so the stored value holds it. This wording must
            // stay identical to the Default button's text.
            if (string.IsNullOrEmpty(this.tbWaiverText.Text))
                SourceVm.MaintDto.WaiverText = "I, on my own behalf and on behalf of my heirs, representatives, administrators and assigns, hereby waive and release any and all claims, demands, causes of action, suits and rights I, or anyone on my behalf, might have against Our Club (the ORGANIZATION), its officers and/or directors for personal injury, loss or damage to my property which I (or anyone claiming by or through me) may have against that ORGANIZATION, its officers, and/or directors, as a result of my taking part in activities sponsored by, sanctioned by or approved by that ORGANIZATION, its officers and/or directors.";

            return new Ok();
        }

        #endregion

        #region Indirectly Inherited Event Handlers / Virtual Methods

        public override void SetInitialCursorPosition()
        {
            // The title is the required field, so it gets focus first.
            this.tbReportTitle.Focus();
        }

        /// <summary>
        /// The returned bool comes straight from the view model; this method adds no checks of its
        /// own.
        /// </summary>
        public override bool SaveChanges()
        {
            // Saving goes through the view model, which owns the bound DTOs.
            return SourceVm.SaveChanges();
        }

        #endregion

        #region Interface Implementation

        // IReportSettingsUserControl
        public IReportSettingsViewModel GetSourceVm()
        {
            // This returns the view model created in InitializeStart. It is null if that step
            // failed.
            return SourceVm;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each call adds another ClickSecure handler, so this must run once per instance;
        /// InitializeStart is its only caller here.
        /// </summary>
        private void SetupButtons()
        {
            // The stored-comment button loads its chosen text into the waiver box.
            this.btnStoredCommentFreeformTop.SetTargetTextBox(tbWaiverText);

            // btnDefault has CausesValidation set to false, so clicking it does not run the
            // focused control's validation first, and an empty title does not block loading the
            // default text.
            btnDefault.ClickSecure += (e, p) =>
            {
                // This duplicates the wording set in InitializeEnd, so edit both together. It is
                // assigned to the textbox, so it reaches MaintDto through the binding. Keep it
                // within the box's MaxLength of 1000.
                tbWaiverText.Text = "I, on my own behalf and on behalf of my heirs, representatives, administrators and assigns, hereby waive and release any and all claims, demands, causes of action, suits and rights I, or anyone on my behalf, might have against Our Club (the ORGANIZATION), its officers and/or directors for personal injury, loss or damage to my property which I (or anyone claiming by or through me) may have against that ORGANIZATION, its officers, and/or directors, as a result of my taking part in activities sponsored by, sanctioned by or approved by that ORGANIZATION, its officers and/or directors.";
            };
        } 

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MtTextBoxControl tbWaiverText;
        private MtGroupBox gbStatementText;
        private MtLabelTitle lblStatementTextHint;
        private MtLabelTitle lblReportTitle;
        private MtTextBoxControl tbReportTitle;
        private LoadStoredCommentButton btnStoredCommentFreeformTop;
        private MtButton btnDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class still runs its own disposal, whether or not the components container
            // was present.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout at the start is paired with an EndInit or ResumeLayout
        /// at the end, so property changes apply as one batch. The title box is first in the tab
        /// order at the top level. Inside the group, the tab order runs waiver text, stored-comment
        /// button, then Default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiabilityWaiverUserControl));
            this.tbWaiverText = new MtTextBoxControl();
            this.gbStatementText = new MtGroupBox();
            this.btnDefault = new MtButton();
            this.btnStoredCommentFreeformTop = new LoadStoredCommentButton();
            this.lblStatementTextHint = new MtLabelTitle();
            this.lblReportTitle = new MtLabelTitle();
            this.tbReportTitle = new MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbWaiverText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatementText)).BeginInit();
            this.gbStatementText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatementTextHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // tbWaiverText
            // 
            this.tbWaiverText.AcceptsReturn = true;
            this.tbWaiverText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbWaiverText.Disabled = false;
            this.tbWaiverText.Font = new Font("Segoe UI", 8.25F);
            this.tbWaiverText.IsReadOnlyMt = false;
            this.tbWaiverText.Location = new Point(14, 45);
            this.tbWaiverText.MaxLength = 1000;
            this.tbWaiverText.Multiline = true;
            this.tbWaiverText.Name = "tbWaiverText";
            this.tbWaiverText.ShowNullText = true;
            this.tbWaiverText.Size = new Size(620, 132);
            this.tbWaiverText.TabIndex = 0;
            this.tbWaiverText.ToolTipText = null;
            // 
            // gbStatementText
            // 
            this.gbStatementText.AccessibleRole = AccessibleRole.Grouping;
            this.gbStatementText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbStatementText.Controls.Add(this.btnDefault);
            this.gbStatementText.Controls.Add(this.btnStoredCommentFreeformTop);
            this.gbStatementText.Controls.Add(this.lblStatementTextHint);
            this.gbStatementText.Controls.Add(this.tbWaiverText);
            this.gbStatementText.Font = new Font("Segoe UI", 8.25F);
            this.gbStatementText.HeaderText = "Waiver Text";
            this.gbStatementText.Location = new Point(3, 60);
            this.gbStatementText.Name = "gbStatementText";
            this.gbStatementText.Size = new Size(670, 218);
            this.gbStatementText.TabIndex = 1;
            this.gbStatementText.Text = "Waiver Text";
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDefault.CausesValidation = false;
            this.btnDefault.Disabled = false;
            this.btnDefault.Font = new Font("Segoe UI", 8.25F);
            this.btnDefault.Hidden = false;
            this.btnDefault.Location = new Point(14, 184);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.SecurityKeyword = SecurityKey.None;
            this.btnDefault.Size = new Size(110, 24);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "Default";
            this.btnDefault.ThemeName = "ControlDefault";
            this.btnDefault.ToolTipText = "";
            // 
            // btnStoredCommentFreeformTop
            // 
            this.btnStoredCommentFreeformTop.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnStoredCommentFreeformTop.Cursor = Cursors.Hand;
            this.btnStoredCommentFreeformTop.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredCommentFreeformTop.Font = new Font("Segoe UI", 8.25F);
            this.btnStoredCommentFreeformTop.Image = ((Image)(resources.GetObject("btnStoredCommentFreeformTop.Image")));
            this.btnStoredCommentFreeformTop.Location = new Point(637, 155);
            this.btnStoredCommentFreeformTop.Margin = new Padding(0, 2, 2, 2);
            this.btnStoredCommentFreeformTop.Name = "btnStoredCommentFreeformTop";
            this.btnStoredCommentFreeformTop.SecurityKeyword = SecurityKey.None;
            this.btnStoredCommentFreeformTop.Size = new Size(22, 22);
            this.btnStoredCommentFreeformTop.TabIndex = 1;
            this.btnStoredCommentFreeformTop.Text = "loadStoredCommentButton1";
            this.btnStoredCommentFreeformTop.ThemeName = "ControlDefault";
            this.btnStoredCommentFreeformTop.ToolTipText = "";
            // 
            // lblStatementTextHint
            // 
            this.lblStatementTextHint.AutoSize = false;
            this.lblStatementTextHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatementTextHint.ForeColor = Color.Navy;
            this.lblStatementTextHint.Location = new Point(14, 21);
            this.lblStatementTextHint.Name = "lblStatementTextHint";
            this.lblStatementTextHint.Size = new Size(274, 18);
            this.lblStatementTextHint.TabIndex = 14;
            this.lblStatementTextHint.Text = "The legal statement for the top of the report.";
            this.lblStatementTextHint.ThemeName = "ControlDefault";
            this.lblStatementTextHint.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReportTitle.Location = new Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.Font = new Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // LiabilityWaiverUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbStatementText);
            this.Name = "LiabilityWaiverUserControl";
            this.Size = new Size(703, 292);
            ((System.ComponentModel.ISupportInitialize)(this.tbWaiverText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatementText)).EndInit();
            this.gbStatementText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatementTextHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

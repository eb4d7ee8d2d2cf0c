/*
 * A settings panel for one report. InitializeStart takes a ReportDto, builds an
 * ActivityDetailViewModel around it and hides the postings, attendance and absentees groups
 * outside the professional edition. InitializeDataBindings then binds the title box to the view
 * model's CurrentReportDto and the three toggles to its MaintDto. SaveChanges and GetSourceVm both
 * go through SourceVm, which stays null until InitializeStart has run.
 */
namespace prironor.Client.Reports.UserControls.Settings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Drawing;
    using System.Windows.Forms;
    using prironor.Client.Reports.ViewModels.Settings;
    using prironor.Shared.Base;
    using prironor.Shared.CustomControls;
    using prironor.Shared.DTOs.Reports;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.UserControls;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using Telerik.WinControls.UI;


    /// <summary>
    /// Exported under a contract name with NonShared creation, so each import gets a new panel with
    /// its own view model.
    /// </summary>
    [Export("ActivityDetailUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityDetailUserControl 
        : MtUserControlBase, IReportSettingsUserControl
    {
        #region ========== constructors ==========

        /// <summary>
        /// Only builds the child controls. No view model exists yet, so calling SaveChanges before
        /// InitializeStart would dereference a null SourceVm.
        /// </summary>
        public ActivityDetailUserControl()
        {
            this.InitializeComponent();
        }

        #endregion
        #region ========== properties ==========

        /// <summary>
        /// Assigned only in InitializeStart, and before the view model's Initialize call. If
        /// Initialize fails, this still holds the view model that failed.
        /// </summary>
        public ActivityDetailViewModel SourceVm { get; private set; }

        #endregion
        #region ========== initialize base routines ==========

        /// <summary>
        /// The arguments are checked against one ReportDto type. On a mismatch, an
        /// AppErrorInvalidArg carrying this class's name is returned and SourceVm is left unset.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // validate parameters
            if (
                    (!this.CheckArgs(args, new Type[] { typeof(ReportDto) }))
                )
            { return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter."); }

            // initialize
            ReportDto reportDto = (ReportDto)args[0];
            // InitializeDataBindings reads SourceVm and its DTOs, so the view model must exist
            // before the bindings are made.
            this.SourceVm = new ActivityDetailViewModel(
                                    svcPkg: base.VmSvcPkg
                                    , reportDto: reportDto
                                    );

            // initialize vm
            IResult result = this.SourceVm.Initialize(this);
            // On failure the edition check below is skipped and the error goes back to the caller
            // unchanged.
            if (result.IsError) { return result; }

            // restrict profesional report types
            if (!ApplicationService.IsProfessionalVersion)
            {
                // Hiding the groups only removes the toggles from view. Their bindings stay in
                // place, and the MaintDto values are still saved as they stand.
                this.gbAbsentees.Visible = false;
                this.gbAttendance.Visible = false;
                this.gbPostings.Visible = false;
            }

            // return
            return new Ok();
        }

        /// <summary>
        /// The title binds to CurrentReportDto and the toggles bind to MaintDto. Edits made in the
        /// panel therefore land in those two objects held by SourceVm, not in fields of this
        /// control.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // data bind the controls

            // report settings
            BindingService.Set(this.tbReportTitle,
                controlProperty: nameof(this.tbReportTitle.Text),
                classDataSource: this.SourceVm.CurrentReportDto,
                classProperty: () => this.SourceVm.CurrentReportDto.ActiveTitle
                );

            // maintenance
            BindingService.Set(this.tgShowPostings,
                controlProperty: nameof(this.tgShowPostings.Value),
                classDataSource: this.SourceVm.MaintDto,
                classProperty: () => this.SourceVm.MaintDto.ShowPostings
                );

            // Each toggle's Value is bound to one MaintDto flag, so the designer default of false
            // is replaced by the bound value.
            BindingService.Set(this.tgShowAttendance,
                controlProperty: nameof(this.tgShowAttendance.Value),
                classDataSource: this.SourceVm.MaintDto,
                classProperty: () => this.SourceVm.MaintDto.ShowAttendance
                );

            BindingService.Set(this.tgShowAbsentees,
                controlProperty: nameof(this.tgShowAbsentees.Value),
                classDataSource: this.SourceVm.MaintDto,
                classProperty: () => this.SourceVm.MaintDto.ShowAbsentees
                );

            // return
            return new Ok();
        }

        /// <summary>
        /// No rules are added. The only limit on the title is the text box MaxLength of 50.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules) { return new Ok(); }

        #endregion
        #region ========== implemented routines ==========

        public override void SetInitialCursorPosition()
        {
            // The title is the one field shown in every edition, so focus starts there.
            this.tbReportTitle.Focus();
        }

        public override Boolean SaveChanges()
        {
            // The result comes straight from the view model; this panel does no checks of its own
            // before saving.
            return this.SourceVm.SaveChanges();
        }

        #endregion
        #region ========== interface implementations ==========

        /// <summary>
        /// The explicit interface member forwards to the control's own Size, so the host can resize
        /// the panel through the interface.
        /// </summary>
        Size IReportSettingsUserControl.Size
        {
            get => this.Size;
            set => this.Size = value;
        }

        /// <summary>
        /// Hands the host the same ActivityDetailViewModel instance, typed as
        /// IReportSettingsViewModel. It is null before InitializeStart.
        /// </summary>
        public IReportSettingsViewModel GetSourceVm()
        {
            return this.SourceVm;
        }


        #endregion
        #region ========== standard methods ==========

        protected override void Dispose(Boolean disposing)
        {
            // The designer code never assigns components, so it may be null here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region ========== designer ==========

        private IContainer components;
        private MtToggle tgShowPostings;
        private MtGroupBox gbPostings;
        private MtLabelTitle lblPostings;
        /// <summary>
        /// This label shows "Enable" beside tgShowPostings inside the postings group.
        /// </summary>
        private MtLabel lblShowFriendsFamily;
        private MtLabelTitle lblReportTitle;
        private MtTextBoxControl tbReportTitle;
        private MtGroupBox gbAttendance;
        /// <summary>
        /// mtLabelTitle1 and mtLabel1 are the description and "Enable" label of the attendance
        /// group. mtLabelTitle2 and mtLabel2 play the same roles in the absentees group.
        /// </summary>
        private MtLabelTitle mtLabelTitle1;
        private MtLabel mtLabel1;
        private MtToggle tgShowAttendance;
        private MtGroupBox gbAbsentees;
        private MtLabelTitle mtLabelTitle2;
        private MtLabel mtLabel2;
        private MtToggle tgShowAbsentees;

        /// <summary>
        /// Every BeginInit and SuspendLayout here has a matching EndInit or ResumeLayout(false) at
        /// the end, so all properties are applied before any layout pass. The groups stack top to
        /// bottom at y = 50, 131 and 238 under the title box at y = 24. Hiding them in
        /// InitializeStart leaves their space empty rather than moving anything up. Each group's
        /// toggle has TabIndex 0 inside its group, and CausesValidation is off on all three
        /// toggles.
        /// </summary>
        private void InitializeComponent()
        {
            this.tgShowPostings = new MtToggle();
            this.gbPostings = new MtGroupBox();
            this.lblPostings = new MtLabelTitle();
            this.lblShowFriendsFamily = new MtLabel();
            this.lblReportTitle = new MtLabelTitle();
            this.tbReportTitle = new MtTextBoxControl();
            this.gbAttendance = new MtGroupBox();
            this.mtLabelTitle1 = new MtLabelTitle();
            this.mtLabel1 = new MtLabel();
            this.tgShowAttendance = new MtToggle();
            this.gbAbsentees = new MtGroupBox();
            this.mtLabelTitle2 = new MtLabelTitle();
            this.mtLabel2 = new MtLabel();
            this.tgShowAbsentees = new MtToggle();
            ((ISupportInitialize)(this.tgShowPostings)).BeginInit();
            ((ISupportInitialize)(this.gbPostings)).BeginInit();
            this.gbPostings.SuspendLayout();
            ((ISupportInitialize)(this.lblPostings)).BeginInit();
            ((ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            ((ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((ISupportInitialize)(this.gbAttendance)).BeginInit();
            this.gbAttendance.SuspendLayout();
            ((ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((ISupportInitialize)(this.tgShowAttendance)).BeginInit();
            ((ISupportInitialize)(this.gbAbsentees)).BeginInit();
            this.gbAbsentees.SuspendLayout();
            ((ISupportInitialize)(this.mtLabelTitle2)).BeginInit();
            ((ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((ISupportInitialize)(this.tgShowAbsentees)).BeginInit();
            this.SuspendLayout();
            // 
            // tgShowPostings
            // 
            this.tgShowPostings.AllowAnimation = false;
            this.tgShowPostings.CausesValidation = false;
            this.tgShowPostings.Disabled = false;
            this.tgShowPostings.Font = new Font("Segoe UI", 8.25F);
            this.tgShowPostings.Location = new Point(74, 45);
            this.tgShowPostings.Name = "tgShowPostings";
            this.tgShowPostings.OffText = "NO";
            this.tgShowPostings.OnText = "YES";
            this.tgShowPostings.Size = new Size(50, 20);
            this.tgShowPostings.SwitchElasticity = 0.2D;
            this.tgShowPostings.TabIndex = 0;
            this.tgShowPostings.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            this.tgShowPostings.ToolTipText = null;
            this.tgShowPostings.Value = false;
            // 
            // gbPostings
            // 
            this.gbPostings.AccessibleRole = AccessibleRole.Grouping;
            this.gbPostings.Controls.Add(this.lblPostings);
            this.gbPostings.Controls.Add(this.lblShowFriendsFamily);
            this.gbPostings.Controls.Add(this.tgShowPostings);
            this.gbPostings.Font = new Font("Segoe UI", 8.25F);
            this.gbPostings.HeaderText = "Postings";
            this.gbPostings.Location = new Point(3, 50);
            this.gbPostings.Name = "gbPostings";
            this.gbPostings.Size = new Size(292, 75);
            this.gbPostings.TabIndex = 0;
            this.gbPostings.Text = "Postings";
            // 
            // lblPostings
            // 
            this.lblPostings.AutoSize = false;
            this.lblPostings.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPostings.ForeColor = Color.Navy;
            this.lblPostings.Location = new Point(18, 21);
            this.lblPostings.Name = "lblPostings";
            this.lblPostings.Size = new Size(268, 18);
            this.lblPostings.TabIndex = 21;
            this.lblPostings.Text = "A list of all income/expense postings for the activity.";
            this.lblPostings.ThemeName = "ControlDefault";
            this.lblPostings.ToolTipText = null;
            // 
            // lblShowFriendsFamily
            // 
            this.lblShowFriendsFamily.AutoSize = false;
            this.lblShowFriendsFamily.Font = new Font("Segoe UI", 8.25F);
            this.lblShowFriendsFamily.Location = new Point(21, 45);
            this.lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            this.lblShowFriendsFamily.Size = new Size(46, 20);
            this.lblShowFriendsFamily.TabIndex = 20;
            this.lblShowFriendsFamily.Text = "Enable";
            this.lblShowFriendsFamily.TextAlignment = ContentAlignment.MiddleRight;
            this.lblShowFriendsFamily.ThemeName = "ControlDefault";
            this.lblShowFriendsFamily.ToolTipText = null;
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
            // gbAttendance
            // 
            this.gbAttendance.AccessibleRole = AccessibleRole.Grouping;
            this.gbAttendance.Controls.Add(this.mtLabelTitle1);
            this.gbAttendance.Controls.Add(this.mtLabel1);
            this.gbAttendance.Controls.Add(this.tgShowAttendance);
            this.gbAttendance.Font = new Font("Segoe UI", 8.25F);
            this.gbAttendance.HeaderText = "Attendance";
            this.gbAttendance.Location = new Point(3, 131);
            this.gbAttendance.Name = "gbAttendance";
            this.gbAttendance.Size = new Size(292, 101);
            this.gbAttendance.TabIndex = 1;
            this.gbAttendance.Text = "Attendance";
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.ForeColor = Color.Navy;
            this.mtLabelTitle1.Location = new Point(18, 21);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new Size(246, 41);
            this.mtLabelTitle1.TabIndex = 21;
            this.mtLabelTitle1.Text = "A list of people assigned to the activity with a status that indicates they attended.";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new Point(16, 68);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new Size(46, 20);
            this.mtLabel1.TabIndex = 20;
            this.mtLabel1.Text = "Enable";
            this.mtLabel1.TextAlignment = ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // tgShowAttendance
            // 
            this.tgShowAttendance.AllowAnimation = false;
            this.tgShowAttendance.CausesValidation = false;
            this.tgShowAttendance.Disabled = false;
            this.tgShowAttendance.Font = new Font("Segoe UI", 8.25F);
            this.tgShowAttendance.Location = new Point(69, 68);
            this.tgShowAttendance.Name = "tgShowAttendance";
            this.tgShowAttendance.OffText = "NO";
            this.tgShowAttendance.OnText = "YES";
            this.tgShowAttendance.Size = new Size(50, 20);
            this.tgShowAttendance.SwitchElasticity = 0.2D;
            this.tgShowAttendance.TabIndex = 0;
            this.tgShowAttendance.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            this.tgShowAttendance.ToolTipText = null;
            this.tgShowAttendance.Value = false;
            // 
            // gbAbsentees
            // 
            this.gbAbsentees.AccessibleRole = AccessibleRole.Grouping;
            this.gbAbsentees.Controls.Add(this.mtLabelTitle2);
            this.gbAbsentees.Controls.Add(this.mtLabel2);
            this.gbAbsentees.Controls.Add(this.tgShowAbsentees);
            this.gbAbsentees.Font = new Font("Segoe UI", 8.25F);
            this.gbAbsentees.HeaderText = "Absentees";
            this.gbAbsentees.Location = new Point(-2, 238);
            this.gbAbsentees.Name = "gbAbsentees";
            this.gbAbsentees.Size = new Size(297, 90);
            this.gbAbsentees.TabIndex = 2;
            this.gbAbsentees.Text = "Absentees";
            // 
            // mtLabelTitle2
            // 
            this.mtLabelTitle2.AutoSize = false;
            this.mtLabelTitle2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle2.ForeColor = Color.Navy;
            this.mtLabelTitle2.Location = new Point(18, 21);
            this.mtLabelTitle2.Name = "mtLabelTitle2";
            this.mtLabelTitle2.Size = new Size(273, 32);
            this.mtLabelTitle2.TabIndex = 21;
            this.mtLabelTitle2.Text = "A list of people assigned to the activity with a status that indicates they did not attend.";
            this.mtLabelTitle2.ThemeName = "ControlDefault";
            this.mtLabelTitle2.ToolTipText = null;
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.Font = new Font("Segoe UI", 8.25F);
            this.mtLabel2.Location = new Point(21, 59);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new Size(46, 20);
            this.mtLabel2.TabIndex = 20;
            this.mtLabel2.Text = "Enable";
            this.mtLabel2.TextAlignment = ContentAlignment.MiddleRight;
            this.mtLabel2.ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // tgShowAbsentees
            // 
            this.tgShowAbsentees.AllowAnimation = false;
            this.tgShowAbsentees.CausesValidation = false;
            this.tgShowAbsentees.Disabled = false;
            this.tgShowAbsentees.Font = new Font("Segoe UI", 8.25F);
            this.tgShowAbsentees.Location = new Point(74, 59);
            this.tgShowAbsentees.Name = "tgShowAbsentees";
            this.tgShowAbsentees.OffText = "NO";
            this.tgShowAbsentees.OnText = "YES";
            this.tgShowAbsentees.Size = new Size(50, 20);
            this.tgShowAbsentees.SwitchElasticity = 0.2D;
            this.tgShowAbsentees.TabIndex = 0;
            this.tgShowAbsentees.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            this.tgShowAbsentees.ToolTipText = null;
            this.tgShowAbsentees.Value = false;
            // 
            // ActivityDetailUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.gbAbsentees);
            this.Controls.Add(this.gbAttendance);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbPostings);
            this.Name = "ActivityDetailUserControl";
            this.Size = new Size(325, 342);
            ((ISupportInitialize)(this.tgShowPostings)).EndInit();
            ((ISupportInitialize)(this.gbPostings)).EndInit();
            this.gbPostings.ResumeLayout(false);
            ((ISupportInitialize)(this.lblPostings)).EndInit();
            ((ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            ((ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((ISupportInitialize)(this.gbAttendance)).EndInit();
            this.gbAttendance.ResumeLayout(false);
            ((ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((ISupportInitialize)(this.mtLabel1)).EndInit();
            ((ISupportInitialize)(this.tgShowAttendance)).EndInit();
            ((ISupportInitialize)(this.gbAbsentees)).EndInit();
            this.gbAbsentees.ResumeLayout(false);
            ((ISupportInitialize)(this.mtLabelTitle2)).EndInit();
            ((ISupportInitialize)(this.mtLabel2)).EndInit();
            ((ISupportInitialize)(this.tgShowAbsentees)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

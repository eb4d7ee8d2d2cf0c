/*
 * Provides the settings panel for the member summary report: a title box plus yes/no toggles that
 * choose which optional sections the report includes. MEF exports it under the contract name
 * "MemberSummaryUserControl" as an IReportSettingsUserControl, with a new instance per import.
 * InitializeStart builds a MemberSummaryViewModel from the single ReportDto argument.
 * InitializeDataBindings then ties each control to that view model's report and maintenance
 * objects, and SaveChanges hands persistence to the view model. The bindings read SourceVm, so
 * InitializeStart must have succeeded before they are set up.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using System.Drawing;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.UserControls.Settings
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("MemberSummaryUserControl", typeof(IReportSettingsUserControl))]
    public class MemberSummaryUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        private IContainer components;
        private MtToggle tgShowFriendsFamily;
        private MtGroupBox gbFriendsFamily;
        private MtLabel lblShowFriendsFamily;
        private MtLabelTitle lblReportTitle;
        private MtTextBoxControl tbReportTitle;
        private MtLabel mtLabel8;
        private MtLabel mtLabel7;
        private MtToggle tgShowStatusHistory;
        private MtToggle tgShowCustom;
        private MtLabel lblDonations;
        private MtToggle tgShowDonations;
        private MtLabel mtLabel5;
        private MtLabel mtLabel4;
        private MtToggle tgShowDues;
        private MtLabel mtLabel3;
        private MtToggle tgShowCategoryItem;
        private MtLabel mtLabel2;
        private MtToggle tgShowComments;
        private MtLabel mtLabel1;
        private MtToggle tgShowGroups;
        private MtToggle tgShowAssociated;

        /// <summary>
        /// Set only by InitializeStart and null until then, so every other member that reads it
        /// depends on that call having succeeded.
        /// </summary>
        public ViewModels.Settings.MemberSummaryViewModel SourceVm { get; private set; }

        public MemberSummaryUserControl()
        {
            InitializeComponent();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Expected argument count; the ReportDto is read from index parentParmCount - 1, which
            // is 0.
            const int parentParmCount = 1;

            // An args array that doesn't match a single ReportDto produces an error result rather
            // than an exception, and no view model is created.
            if (!CheckArgs(args, new[] { typeof(ReportDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var reportDto = (ReportDto) args[parentParmCount - 1];

            SourceVm = new ViewModels.Settings.MemberSummaryViewModel(VmSvcPkg, reportDto);

            // The view model is handed this control; a failed result is returned as is, so the
            // caller sees the view model's own error.
            var result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged writes each edit to the target object as soon as the control's
            // property changes, rather than waiting for the control to lose focus.
            BindingService.Set(tbReportTitle,
                nameof(tbReportTitle.Text),
                SourceVm.CurrentReportDto,
                () => SourceVm.CurrentReportDto.ActiveTitle,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowComments,
                nameof(tgShowComments.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowComments,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowAssociated,
                nameof(tgShowAssociated.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowAssociated,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowGroups,
                nameof(tgShowGroups.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowGroups,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowFriendsFamily,
                nameof(tgShowFriendsFamily.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowFriendFamily,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowCategoryItem,
                nameof(tgShowCategoryItem.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowCategoryItem,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowDues,
                nameof(tgShowDues.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowDues,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            // The Donations label and toggle are visible only while IsProVersion is true; these
            // one-way bindings affect visibility alone, and the value binding below ties
            // tgShowDonations to ShowDonations regardless.
            BindingService.SetOneWay(lblDonations,
                nameof(lblDonations.Visible),
                SourceVm,
                () => SourceVm.IsProVersion);

            BindingService.SetOneWay(tgShowDonations,
                nameof(tgShowDonations.Visible),
                SourceVm,
                () => SourceVm.IsProVersion);

            BindingService.Set(tgShowDonations,
                nameof(tgShowDonations.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowDonations,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowCustom,
                nameof(tgShowCustom.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowCustom,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            BindingService.Set(tgShowStatusHistory,
                nameof(tgShowStatusHistory.Value),
                SourceVm.MaintDto,
                () => SourceVm.MaintDto.ShowStatusHistory,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            return new Ok();
        }

        /// <summary>
        /// Puts the cursor in the title box, the first field in tab order.
        /// </summary>
        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        public override bool SaveChanges()
        {
            // Edits have already reached the bound objects through the bindings, so this only
            // returns the view model's save outcome.
            return SourceVm.SaveChanges();
        }

        /// <summary>
        /// Exposes the view model through the shared settings interface.
        /// </summary>
        public Shared.Interfaces.ViewModels.IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal proceed when no component container was ever created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toggles sit in two columns, at x 131 and x 342, on rows y 21, 47, 73, 99 and 125, and
        /// tab order runs down the left column before the right. Labels pair with toggles by
        /// position, not by field name; for example, lblShowFriendsFamily reads "Member Comments"
        /// and sits beside tgShowComments.
        /// </summary>
        private void InitializeComponent()
        {
            tgShowFriendsFamily = new MtToggle();
            gbFriendsFamily = new MtGroupBox();
            mtLabel8 = new MtLabel();
            mtLabel7 = new MtLabel();
            tgShowStatusHistory = new MtToggle();
            tgShowCustom = new MtToggle();
            lblDonations = new MtLabel();
            tgShowDonations = new MtToggle();
            mtLabel5 = new MtLabel();
            mtLabel4 = new MtLabel();
            tgShowDues = new MtToggle();
            mtLabel3 = new MtLabel();
            tgShowCategoryItem = new MtToggle();
            mtLabel2 = new MtLabel();
            tgShowComments = new MtToggle();
            mtLabel1 = new MtLabel();
            tgShowGroups = new MtToggle();
            tgShowAssociated = new MtToggle();
            lblShowFriendsFamily = new MtLabel();
            lblReportTitle = new MtLabelTitle();
            tbReportTitle = new MtTextBoxControl();
            ((ISupportInitialize)tgShowFriendsFamily).BeginInit();
            ((ISupportInitialize)gbFriendsFamily).BeginInit();
            gbFriendsFamily.SuspendLayout();
            ((ISupportInitialize)mtLabel8).BeginInit();
            ((ISupportInitialize)mtLabel7).BeginInit();
            ((ISupportInitialize)tgShowStatusHistory).BeginInit();
            ((ISupportInitialize)tgShowCustom).BeginInit();
            ((ISupportInitialize)lblDonations).BeginInit();
            ((ISupportInitialize)tgShowDonations).BeginInit();
            ((ISupportInitialize)mtLabel5).BeginInit();
            ((ISupportInitialize)mtLabel4).BeginInit();
            ((ISupportInitialize)tgShowDues).BeginInit();
            ((ISupportInitialize)mtLabel3).BeginInit();
            ((ISupportInitialize)tgShowCategoryItem).BeginInit();
            ((ISupportInitialize)mtLabel2).BeginInit();
            ((ISupportInitialize)tgShowComments).BeginInit();
            ((ISupportInitialize)mtLabel1).BeginInit();
            ((ISupportInitialize)tgShowGroups).BeginInit();
            ((ISupportInitialize)tgShowAssociated).BeginInit();
            ((ISupportInitialize)lblShowFriendsFamily).BeginInit();
            ((ISupportInitialize)lblReportTitle).BeginInit();
            ((ISupportInitialize)tbReportTitle).BeginInit();
            SuspendLayout();
            // 
            // tgShowFriendsFamily
            // 
            tgShowFriendsFamily.AllowAnimation = false;
            tgShowFriendsFamily.CausesValidation = false;
            tgShowFriendsFamily.Disabled = false;
            tgShowFriendsFamily.Font = new Font("Segoe UI", 8.25F);
            tgShowFriendsFamily.Location = new Point(342, 73);
            tgShowFriendsFamily.Name = "tgShowFriendsFamily";
            tgShowFriendsFamily.OffText = "NO";
            tgShowFriendsFamily.OnText = "YES";
            tgShowFriendsFamily.Size = new Size(50, 20);
            tgShowFriendsFamily.SwitchElasticity = 0.2D;
            tgShowFriendsFamily.TabIndex = 7;
            tgShowFriendsFamily.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowFriendsFamily.ToolTipText = null;
            tgShowFriendsFamily.Value = false;
            // 
            // gbFriendsFamily
            // 
            gbFriendsFamily.AccessibleRole = AccessibleRole.Grouping;
            gbFriendsFamily.Controls.Add(mtLabel8);
            gbFriendsFamily.Controls.Add(mtLabel7);
            gbFriendsFamily.Controls.Add(tgShowStatusHistory);
            gbFriendsFamily.Controls.Add(tgShowCustom);
            gbFriendsFamily.Controls.Add(lblDonations);
            gbFriendsFamily.Controls.Add(tgShowDonations);
            gbFriendsFamily.Controls.Add(mtLabel5);
            gbFriendsFamily.Controls.Add(mtLabel4);
            gbFriendsFamily.Controls.Add(tgShowDues);
            gbFriendsFamily.Controls.Add(mtLabel3);
            gbFriendsFamily.Controls.Add(tgShowCategoryItem);
            gbFriendsFamily.Controls.Add(mtLabel2);
            gbFriendsFamily.Controls.Add(tgShowComments);
            gbFriendsFamily.Controls.Add(mtLabel1);
            gbFriendsFamily.Controls.Add(tgShowGroups);
            gbFriendsFamily.Controls.Add(tgShowAssociated);
            gbFriendsFamily.Controls.Add(lblShowFriendsFamily);
            gbFriendsFamily.Controls.Add(tgShowFriendsFamily);
            gbFriendsFamily.Font = new Font("Segoe UI", 8.25F);
            gbFriendsFamily.HeaderText = "Optional Report Sections";
            gbFriendsFamily.Location = new Point(3, 50);
            gbFriendsFamily.Name = "gbFriendsFamily";
            gbFriendsFamily.Size = new Size(429, 160);
            gbFriendsFamily.TabIndex = 1;
            gbFriendsFamily.Text = "Optional Report Sections";
            // 
            // mtLabel8
            // 
            mtLabel8.AutoSize = false;
            mtLabel8.Font = new Font("Segoe UI", 8.25F);
            mtLabel8.Location = new Point(10, 125);
            mtLabel8.Name = "mtLabel8";
            mtLabel8.Size = new Size(115, 20);
            mtLabel8.TabIndex = 22;
            mtLabel8.Text = "Status History";
            mtLabel8.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel8.ThemeName = "ControlDefault";
            mtLabel8.ToolTipText = null;
            // 
            // mtLabel7
            // 
            mtLabel7.AutoSize = false;
            mtLabel7.Font = new Font("Segoe UI", 8.25F);
            mtLabel7.Location = new Point(10, 47);
            mtLabel7.Name = "mtLabel7";
            mtLabel7.Size = new Size(115, 20);
            mtLabel7.TabIndex = 26;
            mtLabel7.Text = "Custom Fields";
            mtLabel7.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel7.ThemeName = "ControlDefault";
            mtLabel7.ToolTipText = null;
            // 
            // tgShowStatusHistory
            // 
            tgShowStatusHistory.AllowAnimation = false;
            tgShowStatusHistory.CausesValidation = false;
            tgShowStatusHistory.Disabled = false;
            tgShowStatusHistory.Font = new Font("Segoe UI", 8.25F);
            tgShowStatusHistory.Location = new Point(131, 125);
            tgShowStatusHistory.Name = "tgShowStatusHistory";
            tgShowStatusHistory.OffText = "NO";
            tgShowStatusHistory.OnText = "YES";
            tgShowStatusHistory.Size = new Size(50, 20);
            tgShowStatusHistory.SwitchElasticity = 0.2D;
            tgShowStatusHistory.TabIndex = 4;
            tgShowStatusHistory.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowStatusHistory.ToolTipText = null;
            tgShowStatusHistory.Value = false;
            // 
            // tgShowCustom
            // 
            tgShowCustom.AllowAnimation = false;
            tgShowCustom.CausesValidation = false;
            tgShowCustom.Disabled = false;
            tgShowCustom.Font = new Font("Segoe UI", 8.25F);
            tgShowCustom.Location = new Point(131, 47);
            tgShowCustom.Name = "tgShowCustom";
            tgShowCustom.OffText = "NO";
            tgShowCustom.OnText = "YES";
            tgShowCustom.Size = new Size(50, 20);
            tgShowCustom.SwitchElasticity = 0.2D;
            tgShowCustom.TabIndex = 1;
            tgShowCustom.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowCustom.ToolTipText = null;
            tgShowCustom.Value = false;
            // 
            // lblDonations
            // 
            lblDonations.AutoSize = false;
            lblDonations.Font = new Font("Segoe UI", 8.25F);
            lblDonations.Location = new Point(10, 99);
            lblDonations.Name = "lblDonations";
            lblDonations.Size = new Size(115, 20);
            lblDonations.TabIndex = 24;
            lblDonations.Text = "Donations";
            lblDonations.TextAlignment = ContentAlignment.MiddleRight;
            lblDonations.ThemeName = "ControlDefault";
            lblDonations.ToolTipText = null;
            // 
            // tgShowDonations
            // 
            tgShowDonations.AllowAnimation = false;
            tgShowDonations.CausesValidation = false;
            tgShowDonations.Disabled = false;
            tgShowDonations.Font = new Font("Segoe UI", 8.25F);
            tgShowDonations.Location = new Point(131, 99);
            tgShowDonations.Name = "tgShowDonations";
            tgShowDonations.OffText = "NO";
            tgShowDonations.OnText = "YES";
            tgShowDonations.Size = new Size(50, 20);
            tgShowDonations.SwitchElasticity = 0.2D;
            tgShowDonations.TabIndex = 3;
            tgShowDonations.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowDonations.ToolTipText = null;
            tgShowDonations.Value = false;
            // 
            // mtLabel5
            // 
            mtLabel5.AutoSize = false;
            mtLabel5.Font = new Font("Segoe UI", 8.25F);
            mtLabel5.Location = new Point(10, 73);
            mtLabel5.Name = "mtLabel5";
            mtLabel5.Size = new Size(115, 20);
            mtLabel5.TabIndex = 22;
            mtLabel5.Text = "Dues";
            mtLabel5.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel5.ThemeName = "ControlDefault";
            mtLabel5.ToolTipText = null;
            // 
            // mtLabel4
            // 
            mtLabel4.AutoSize = false;
            mtLabel4.Font = new Font("Segoe UI", 8.25F);
            mtLabel4.Location = new Point(221, 99);
            mtLabel4.Name = "mtLabel4";
            mtLabel4.Size = new Size(115, 20);
            mtLabel4.TabIndex = 22;
            mtLabel4.Text = "Assigned Items";
            mtLabel4.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel4.ThemeName = "ControlDefault";
            mtLabel4.ToolTipText = null;
            // 
            // tgShowDues
            // 
            tgShowDues.AllowAnimation = false;
            tgShowDues.CausesValidation = false;
            tgShowDues.Disabled = false;
            tgShowDues.Font = new Font("Segoe UI", 8.25F);
            tgShowDues.Location = new Point(131, 73);
            tgShowDues.Name = "tgShowDues";
            tgShowDues.OffText = "NO";
            tgShowDues.OnText = "YES";
            tgShowDues.Size = new Size(50, 20);
            tgShowDues.SwitchElasticity = 0.2D;
            tgShowDues.TabIndex = 2;
            tgShowDues.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowDues.ToolTipText = null;
            tgShowDues.Value = false;
            // 
            // mtLabel3
            // 
            mtLabel3.AutoSize = false;
            mtLabel3.Font = new Font("Segoe UI", 8.25F);
            mtLabel3.Location = new Point(221, 73);
            mtLabel3.Name = "mtLabel3";
            mtLabel3.Size = new Size(115, 20);
            mtLabel3.TabIndex = 22;
            mtLabel3.Text = "Friends/Family";
            mtLabel3.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel3.ThemeName = "ControlDefault";
            mtLabel3.ToolTipText = null;
            // 
            // tgShowCategoryItem
            // 
            tgShowCategoryItem.AllowAnimation = false;
            tgShowCategoryItem.CausesValidation = false;
            tgShowCategoryItem.Disabled = false;
            tgShowCategoryItem.Font = new Font("Segoe UI", 8.25F);
            tgShowCategoryItem.Location = new Point(342, 99);
            tgShowCategoryItem.Name = "tgShowCategoryItem";
            tgShowCategoryItem.OffText = "NO";
            tgShowCategoryItem.OnText = "YES";
            tgShowCategoryItem.Size = new Size(50, 20);
            tgShowCategoryItem.SwitchElasticity = 0.2D;
            tgShowCategoryItem.TabIndex = 8;
            tgShowCategoryItem.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowCategoryItem.ToolTipText = null;
            tgShowCategoryItem.Value = false;
            // 
            // mtLabel2
            // 
            mtLabel2.AutoSize = false;
            mtLabel2.Font = new Font("Segoe UI", 8.25F);
            mtLabel2.Location = new Point(221, 47);
            mtLabel2.Name = "mtLabel2";
            mtLabel2.Size = new Size(115, 20);
            mtLabel2.TabIndex = 22;
            mtLabel2.Text = "Associated Groups";
            mtLabel2.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel2.ThemeName = "ControlDefault";
            mtLabel2.ToolTipText = null;
            // 
            // tgShowComments
            // 
            tgShowComments.AllowAnimation = false;
            tgShowComments.CausesValidation = false;
            tgShowComments.Disabled = false;
            tgShowComments.Font = new Font("Segoe UI", 8.25F);
            tgShowComments.Location = new Point(131, 21);
            tgShowComments.Name = "tgShowComments";
            tgShowComments.OffText = "NO";
            tgShowComments.OnText = "YES";
            tgShowComments.Size = new Size(50, 20);
            tgShowComments.SwitchElasticity = 0.2D;
            tgShowComments.TabIndex = 0;
            tgShowComments.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowComments.ToolTipText = null;
            tgShowComments.Value = false;
            // 
            // mtLabel1
            // 
            mtLabel1.AutoSize = false;
            mtLabel1.Font = new Font("Segoe UI", 8.25F);
            mtLabel1.Location = new Point(221, 21);
            mtLabel1.Name = "mtLabel1";
            mtLabel1.Size = new Size(115, 20);
            mtLabel1.TabIndex = 22;
            mtLabel1.Text = "Associated Members";
            mtLabel1.TextAlignment = ContentAlignment.MiddleRight;
            mtLabel1.ThemeName = "ControlDefault";
            mtLabel1.ToolTipText = null;
            // 
            // tgShowGroups
            // 
            tgShowGroups.AllowAnimation = false;
            tgShowGroups.CausesValidation = false;
            tgShowGroups.Disabled = false;
            tgShowGroups.Font = new Font("Segoe UI", 8.25F);
            tgShowGroups.Location = new Point(342, 47);
            tgShowGroups.Name = "tgShowGroups";
            tgShowGroups.OffText = "NO";
            tgShowGroups.OnText = "YES";
            tgShowGroups.Size = new Size(50, 20);
            tgShowGroups.SwitchElasticity = 0.2D;
            tgShowGroups.TabIndex = 6;
            tgShowGroups.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowGroups.ToolTipText = null;
            tgShowGroups.Value = false;
            // 
            // tgShowAssociated
            // 
            tgShowAssociated.AllowAnimation = false;
            tgShowAssociated.CausesValidation = false;
            tgShowAssociated.Disabled = false;
            tgShowAssociated.Font = new Font("Segoe UI", 8.25F);
            tgShowAssociated.Location = new Point(342, 21);
            tgShowAssociated.Name = "tgShowAssociated";
            tgShowAssociated.OffText = "NO";
            tgShowAssociated.OnText = "YES";
            tgShowAssociated.Size = new Size(50, 20);
            tgShowAssociated.SwitchElasticity = 0.2D;
            tgShowAssociated.TabIndex = 5;
            tgShowAssociated.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgShowAssociated.ToolTipText = null;
            tgShowAssociated.Value = false;
            // 
            // lblShowFriendsFamily
            // 
            lblShowFriendsFamily.AutoSize = false;
            lblShowFriendsFamily.Font = new Font("Segoe UI", 8.25F);
            lblShowFriendsFamily.Location = new Point(10, 21);
            lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            lblShowFriendsFamily.Size = new Size(115, 20);
            lblShowFriendsFamily.TabIndex = 20;
            lblShowFriendsFamily.Text = "Member Comments";
            lblShowFriendsFamily.TextAlignment = ContentAlignment.MiddleRight;
            lblShowFriendsFamily.ThemeName = "ControlDefault";
            lblShowFriendsFamily.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            lblReportTitle.AutoSize = false;
            lblReportTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReportTitle.Location = new Point(3, 3);
            lblReportTitle.Name = "lblReportTitle";
            lblReportTitle.Size = new Size(71, 18);
            lblReportTitle.TabIndex = 24;
            lblReportTitle.Text = "Report Title";
            lblReportTitle.ThemeName = "ControlDefault";
            lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            tbReportTitle.Disabled = false;
            tbReportTitle.Font = new Font("Segoe UI", 8.25F);
            tbReportTitle.IsReadOnlyMt = false;
            tbReportTitle.Location = new Point(17, 24);
            tbReportTitle.MaxLength = 50;
            tbReportTitle.Name = "tbReportTitle";
            tbReportTitle.ShowNullText = true;
            tbReportTitle.Size = new Size(286, 20);
            tbReportTitle.TabIndex = 0;
            tbReportTitle.ToolTipText = null;
            // 
            // MemberSummaryUserControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tbReportTitle);
            Controls.Add(lblReportTitle);
            Controls.Add(gbFriendsFamily);
            Name = "MemberSummaryUserControl";
            Size = new Size(462, 231);
            ((ISupportInitialize)tgShowFriendsFamily).EndInit();
            ((ISupportInitialize)gbFriendsFamily).EndInit();
            gbFriendsFamily.ResumeLayout(false);
            ((ISupportInitialize)mtLabel8).EndInit();
            ((ISupportInitialize)mtLabel7).EndInit();
            ((ISupportInitialize)tgShowStatusHistory).EndInit();
            ((ISupportInitialize)tgShowCustom).EndInit();
            ((ISupportInitialize)lblDonations).EndInit();
            ((ISupportInitialize)tgShowDonations).EndInit();
            ((ISupportInitialize)mtLabel5).EndInit();
            ((ISupportInitialize)mtLabel4).EndInit();
            ((ISupportInitialize)tgShowDues).EndInit();
            ((ISupportInitialize)mtLabel3).EndInit();
            ((ISupportInitialize)tgShowCategoryItem).EndInit();
            ((ISupportInitialize)mtLabel2).EndInit();
            ((ISupportInitialize)tgShowComments).EndInit();
            ((ISupportInitialize)mtLabel1).EndInit();
            ((ISupportInitialize)tgShowGroups).EndInit();
            ((ISupportInitialize)tgShowAssociated).EndInit();
            ((ISupportInitialize)lblShowFriendsFamily).EndInit();
            ((ISupportInitialize)lblReportTitle).EndInit();
            ((ISupportInitialize)tbReportTitle).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The explicit interface member forwards to the base Size, so callers that hold only the
        /// interface resize the real control.
        /// </summary>
        Size IReportSettingsUserControl.Size { get => base.Size; set => base.Size = value; }
    }
}

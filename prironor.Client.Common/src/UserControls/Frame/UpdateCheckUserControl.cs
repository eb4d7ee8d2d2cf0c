/*
 * Shows the installed version beside the available one, with buttons to open the change history
 * and download the installer. InitializeStart gets the directory and update-check services through
 * MEF, builds the view model, initializes it with this control, then wires buttons and tooltips.
 * InitializeDataBindings reads SourceVm, so it needs InitializeStart to have run first.
 */
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.CustomControls;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
    public class UpdateCheckUserControl : MtUserControlBase
    {
        private UpdateCheckViewModel SourceVm { get; set; }

        public UpdateCheckUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        protected override IResult InitializeStart(Object[] args)
        {
            var directoryService = MefService.GetExportedValue<IDirectoryService>();

            var updateCheckService = MefService.GetExportedValue<IUpdateCheckService>();

            SourceVm = new UpdateCheckViewModel(
                VmSvcPkg // Standardized package of services used by view models
                , directoryService // Directory service
                , updateCheckService // Update check service
                );

            // The view model's result is returned unchanged; buttons and tooltips are wired even
            // if it reports a failure.
            var result = SourceVm.Initialize(this);

            SetupButtons();

            SetupToolTips();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Associate the Property of the Form UI control with the view model property so that, when the view model
            // property refreshes, the control refreshes too.
            BindingService.SetOneWay(tbCurrentVersion, "Text", SourceVm, () => SourceVm.CurrentVersion);

            BindingService.SetOneWay(lblHeadingText, "Text", SourceVm, () => SourceVm.HeadingText);

            BindingService.SetOneWay(lblSubHeadingText, "Text", SourceVm, () => SourceVm.HeadingSubText);

            // These two bindings use the DTO itself as the change source rather than the view
            // model, so they follow that object's property changes.
            BindingService.SetOneWay(tbAvailableVersion, "Text", SourceVm.AvailableVersionDto, () => SourceVm.AvailableVersionDto.VersionDisplay);

            BindingService.SetOneWay(emReleaseDate, "Text", SourceVm.AvailableVersionDto, () => SourceVm.AvailableVersionDto.ReleaseDate);

            return new Ok();
        }

        /// <summary>
        /// Nothing here is editable, so saving always reports success.
        /// </summary>
        public override Boolean SaveChanges()
        {
            return true;
        }

        private void SetupToolTips()
        {
            btnChangeLog.ToolTipText = "View the list of changes and enhancements in this release.";
            btnDownload.ToolTipText = "Download the application installer file and save it to your computer so you can run it. ";
        }

        private void SetupButtons()
        {
            // The handlers only forward to the view model, which carries out opening the history
            // page and downloading.
            btnChangeLog.ClickSecure += (b, e) => SourceVm.OpenHistoryPage();
            btnDownload.ClickSecure += (b, e) => SourceVm.DownloadInstaller();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The placeholder texts set here, such as "Heading...", are replaced once the one-way
        /// bindings take effect. BeginInit and SuspendLayout come before the property settings and
        /// EndInit and ResumeLayout after them, so the changes are applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip1 = new ToolTip(components);
            btnDownload = new MtButton();
            btnChangeLog = new MtButton();
            tbCurrentVersion = new MtTextBoxControl();
            emReleaseDate = new MtMaskedDateBox();
            tbAvailableVersion = new MtTextBoxControl();
            lblAvailVersion = new MtLabel();
            lblReleased = new MtLabel();
            lblCurrentVersion = new MtLabel();
            gbAvailable = new MtGroupBox();
            gbInstalled = new MtGroupBox();
            lblSubHeadingText = new MtLabelTitle();
            lblHeadingText = new MtLabelTitle();
            ((ISupportInitialize)(btnDownload)).BeginInit();
            ((ISupportInitialize)(btnChangeLog)).BeginInit();
            ((ISupportInitialize)(tbCurrentVersion)).BeginInit();
            ((ISupportInitialize)(emReleaseDate)).BeginInit();
            ((ISupportInitialize)(tbAvailableVersion)).BeginInit();
            ((ISupportInitialize)(lblAvailVersion)).BeginInit();
            ((ISupportInitialize)(lblReleased)).BeginInit();
            ((ISupportInitialize)(lblCurrentVersion)).BeginInit();
            ((ISupportInitialize)(gbAvailable)).BeginInit();
            gbAvailable.SuspendLayout();
            ((ISupportInitialize)(gbInstalled)).BeginInit();
            gbInstalled.SuspendLayout();
            ((ISupportInitialize)(lblSubHeadingText)).BeginInit();
            ((ISupportInitialize)(lblHeadingText)).BeginInit();
            SuspendLayout();
            // 
            // btnDownload
            // 
            btnDownload.CausesValidation = false;
            btnDownload.Disabled = false;
            btnDownload.Font = new Font("Segoe UI", 8.25F);
            btnDownload.Hidden = false;
            btnDownload.Location = new Point(142, 85);
            btnDownload.Name = "btnDownload";
            btnDownload.SecurityKeyword = SecurityKey.None;
            btnDownload.Size = new Size(110, 24);
            btnDownload.TabIndex = 5;
            btnDownload.Text = "Download...";
            btnDownload.ThemeName = "ControlDefault";
            btnDownload.ToolTipText = "";
            // 
            // btnChangeLog
            // 
            btnChangeLog.CausesValidation = false;
            btnChangeLog.Disabled = false;
            btnChangeLog.Font = new Font("Segoe UI", 8.25F);
            btnChangeLog.Hidden = false;
            btnChangeLog.Location = new Point(26, 85);
            btnChangeLog.Name = "btnChangeLog";
            btnChangeLog.SecurityKeyword = SecurityKey.None;
            btnChangeLog.Size = new Size(110, 24);
            btnChangeLog.TabIndex = 4;
            btnChangeLog.Text = "What's New?";
            btnChangeLog.ThemeName = "ControlDefault";
            btnChangeLog.ToolTipText = "";
            // 
            // tbCurrentVersion
            // 
            tbCurrentVersion.BackColor = SystemColors.Info;
            tbCurrentVersion.Disabled = false;
            tbCurrentVersion.Font = new Font("Segoe UI", 8.25F);
            tbCurrentVersion.IsReadOnly = true;
            tbCurrentVersion.IsReadOnlyMt = true;
            tbCurrentVersion.Location = new Point(108, 21);
            tbCurrentVersion.MaxLength = 100;
            tbCurrentVersion.Name = "tbCurrentVersion";
            tbCurrentVersion.ShowNullText = true;
            tbCurrentVersion.Size = new Size(101, 20);
            tbCurrentVersion.TabIndex = 1;
            tbCurrentVersion.ToolTipText = null;
            // 
            // emReleaseDate
            // 
            emReleaseDate.AutoSize = false;
            emReleaseDate.BackColor = SystemColors.Info;
            emReleaseDate.Disabled = false;
            emReleaseDate.Font = new Font("Segoe UI", 8.25F);
            emReleaseDate.Location = new Point(108, 47);
            emReleaseDate.Mask = "MM/dd/yyyy";
            emReleaseDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            emReleaseDate.Name = "emReleaseDate";
            emReleaseDate.NullText = "00:00";
            emReleaseDate.Size = new Size(95, 20);
            emReleaseDate.TabIndex = 3;
            emReleaseDate.TabStop = false;
            emReleaseDate.Text = "04/29/2022";
            emReleaseDate.ThemeName = "ControlDefault";
            emReleaseDate.ToolTipText = null;
            // 
            // tbAvailableVersion
            // 
            tbAvailableVersion.BackColor = SystemColors.Info;
            tbAvailableVersion.Disabled = false;
            tbAvailableVersion.Font = new Font("Segoe UI", 8.25F);
            tbAvailableVersion.IsReadOnly = true;
            tbAvailableVersion.IsReadOnlyMt = true;
            tbAvailableVersion.Location = new Point(108, 21);
            tbAvailableVersion.MaxLength = 100;
            tbAvailableVersion.Name = "tbAvailableVersion";
            tbAvailableVersion.ShowNullText = true;
            tbAvailableVersion.Size = new Size(95, 20);
            tbAvailableVersion.TabIndex = 1;
            tbAvailableVersion.ToolTipText = null;
            // 
            // lblAvailVersion
            // 
            lblAvailVersion.AutoSize = false;
            lblAvailVersion.Font = new Font("Segoe UI", 8.25F);
            lblAvailVersion.Location = new Point(22, 21);
            lblAvailVersion.Name = "lblAvailVersion";
            lblAvailVersion.Size = new Size(80, 20);
            lblAvailVersion.TabIndex = 0;
            lblAvailVersion.Text = "Version";
            lblAvailVersion.TextAlignment = ContentAlignment.MiddleRight;
            lblAvailVersion.ThemeName = "ControlDefault";
            lblAvailVersion.ToolTipText = null;
            // 
            // lblReleased
            // 
            lblReleased.AutoSize = false;
            lblReleased.Font = new Font("Segoe UI", 8.25F);
            lblReleased.Location = new Point(22, 47);
            lblReleased.Name = "lblReleased";
            lblReleased.Size = new Size(80, 20);
            lblReleased.TabIndex = 2;
            lblReleased.Text = "Released";
            lblReleased.TextAlignment = ContentAlignment.MiddleRight;
            lblReleased.ThemeName = "ControlDefault";
            lblReleased.ToolTipText = null;
            // 
            // lblCurrentVersion
            // 
            lblCurrentVersion.AutoSize = false;
            lblCurrentVersion.Font = new Font("Segoe UI", 8.25F);
            lblCurrentVersion.Location = new Point(22, 21);
            lblCurrentVersion.Name = "lblCurrentVersion";
            lblCurrentVersion.Size = new Size(80, 20);
            lblCurrentVersion.TabIndex = 0;
            lblCurrentVersion.Text = "Version";
            lblCurrentVersion.TextAlignment = ContentAlignment.MiddleRight;
            lblCurrentVersion.ThemeName = "ControlDefault";
            lblCurrentVersion.ToolTipText = null;
            // 
            // gbAvailable
            // 
            gbAvailable.AccessibleRole = AccessibleRole.Grouping;
            gbAvailable.Controls.Add(lblReleased);
            gbAvailable.Controls.Add(lblAvailVersion);
            gbAvailable.Controls.Add(btnChangeLog);
            gbAvailable.Controls.Add(tbAvailableVersion);
            gbAvailable.Controls.Add(btnDownload);
            gbAvailable.Controls.Add(emReleaseDate);
            gbAvailable.Font = new Font("Segoe UI", 8.25F);
            gbAvailable.HeaderText = "Available";
            gbAvailable.Location = new Point(3, 141);
            gbAvailable.Name = "gbAvailable";
            gbAvailable.Size = new Size(277, 122);
            gbAvailable.TabIndex = 3;
            gbAvailable.Text = "Available";
            // 
            // gbInstalled
            // 
            gbInstalled.AccessibleRole = AccessibleRole.Grouping;
            gbInstalled.Controls.Add(tbCurrentVersion);
            gbInstalled.Controls.Add(lblCurrentVersion);
            gbInstalled.Font = new Font("Segoe UI", 8.25F);
            gbInstalled.HeaderText = "Installed";
            gbInstalled.Location = new Point(3, 82);
            gbInstalled.Name = "gbInstalled";
            gbInstalled.Size = new Size(277, 53);
            gbInstalled.TabIndex = 2;
            gbInstalled.Text = "Installed";
            // 
            // lblSubHeadingText
            // 
            lblSubHeadingText.AutoSize = false;
            lblSubHeadingText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSubHeadingText.Location = new Point(3, 33);
            lblSubHeadingText.Name = "lblSubHeadingText";
            lblSubHeadingText.Size = new Size(277, 43);
            lblSubHeadingText.TabIndex = 1;
            lblSubHeadingText.Text = "Subheading...";
            lblSubHeadingText.TextAlignment = ContentAlignment.TopLeft;
            lblSubHeadingText.ThemeName = "ControlDefault";
            lblSubHeadingText.ToolTipText = null;
            // 
            // lblHeadingText
            // 
            lblHeadingText.AutoSize = false;
            lblHeadingText.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeadingText.Location = new Point(3, 5);
            lblHeadingText.Name = "lblHeadingText";
            lblHeadingText.Size = new Size(277, 18);
            lblHeadingText.TabIndex = 0;
            lblHeadingText.Text = "Heading...";
            lblHeadingText.ThemeName = "ControlDefault";
            lblHeadingText.ToolTipText = null;
            // 
            // UpdateCheckUserControl
            // 
            Controls.Add(lblHeadingText);
            Controls.Add(lblSubHeadingText);
            Controls.Add(gbInstalled);
            Controls.Add(gbAvailable);
            Margin = new Padding(4, 4, 4, 4);
            Name = "UpdateCheckUserControl";
            Size = new Size(285, 272);
            ((ISupportInitialize)(btnDownload)).EndInit();
            ((ISupportInitialize)(btnChangeLog)).EndInit();
            ((ISupportInitialize)(tbCurrentVersion)).EndInit();
            ((ISupportInitialize)(emReleaseDate)).EndInit();
            ((ISupportInitialize)(tbAvailableVersion)).EndInit();
            ((ISupportInitialize)(lblAvailVersion)).EndInit();
            ((ISupportInitialize)(lblReleased)).EndInit();
            ((ISupportInitialize)(lblCurrentVersion)).EndInit();
            ((ISupportInitialize)(gbAvailable)).EndInit();
            gbAvailable.ResumeLayout(false);
            ((ISupportInitialize)(gbInstalled)).EndInit();
            gbInstalled.ResumeLayout(false);
            ((ISupportInitialize)(lblSubHeadingText)).EndInit();
            ((ISupportInitialize)(lblHeadingText)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// This container owns toolTip1, and Dispose releases both through it.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private MtButton btnDownload;
        private MtButton btnChangeLog;
        private MtTextBoxControl tbCurrentVersion;
        private MtMaskedDateBox emReleaseDate;
        private MtTextBoxControl tbAvailableVersion;
        private MtLabel lblAvailVersion;
        private MtLabel lblReleased;
        private MtLabel lblCurrentVersion;
        private MtGroupBox gbAvailable;
        private MtGroupBox gbInstalled;
        private MtLabelTitle lblSubHeadingText;
        private MtLabelTitle lblHeadingText;
    }
}

using prironor.Resources;

namespace prironor.Client.Common.UserControls.Email
{
    partial class EmailMessagePageUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailMessagePageUserControl));
            this.btnFields = new prironor.Shared.CustomControls.MtButton();
            this.btnSaveMessage = new prironor.Shared.CustomControls.MtButton();
            this.btnLoadMessage = new prironor.Shared.CustomControls.MtButton();
            this.tbSubject = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblSubject = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnEditProfiles = new prironor.Shared.CustomControls.MtImageButtonField();
            this.lblProfile = new prironor.Shared.CustomControls.MtLabel();
            this.ddProfile = new prironor.Shared.CustomControls.MtComboBox();
            this.ddFormat = new prironor.Shared.CustomControls.MtComboBox();
            this.ddPriority = new prironor.Shared.CustomControls.MtComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSend = new prironor.Shared.CustomControls.MtSplitButton();
            this.lblPreview = new prironor.Shared.CustomControls.MtLabel();
            this.tgPreview = new prironor.Shared.CustomControls.MtToggle();
            this.progressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.ucTextControl = new prironor.Client.Common.UserControls.TextControl.TextControlUserControl();
            this.lblPriority = new prironor.Shared.CustomControls.MtLabel();
            this.lblFormat = new prironor.Shared.CustomControls.MtLabel();
            this.btnLink = new prironor.Shared.CustomControls.MtButton();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLink)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFields
            // 
            this.btnFields.CausesValidation = false;
            this.btnFields.Disabled = false;
            this.btnFields.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnFields.Hidden = false;
            this.btnFields.Location = new System.Drawing.Point(234, 3);
            this.btnFields.Name = "btnFields";
            this.btnFields.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnFields.Size = new System.Drawing.Size(62, 24);
            this.btnFields.TabIndex = 9;
            this.btnFields.Text = "Fields...";
            this.btnFields.ThemeName = "ControlDefault";
            this.btnFields.ToolTipText = "";
            // 
            // btnSaveMessage
            // 
            this.btnSaveMessage.CausesValidation = false;
            this.btnSaveMessage.Disabled = false;
            this.btnSaveMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSaveMessage.Hidden = false;
            this.btnSaveMessage.Location = new System.Drawing.Point(118, 3);
            this.btnSaveMessage.Name = "btnSaveMessage";
            this.btnSaveMessage.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnSaveMessage.Size = new System.Drawing.Size(110, 24);
            this.btnSaveMessage.TabIndex = 8;
            this.btnSaveMessage.Text = "Save Message";
            this.btnSaveMessage.ThemeName = "ControlDefault";
            this.btnSaveMessage.ToolTipText = "";
            // 
            // btnLoadMessage
            // 
            this.btnLoadMessage.CausesValidation = false;
            this.btnLoadMessage.Disabled = false;
            this.btnLoadMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoadMessage.Hidden = false;
            this.btnLoadMessage.Location = new System.Drawing.Point(3, 3);
            this.btnLoadMessage.Name = "btnLoadMessage";
            this.btnLoadMessage.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnLoadMessage.Size = new System.Drawing.Size(110, 24);
            this.btnLoadMessage.TabIndex = 7;
            this.btnLoadMessage.Text = "Load Message";
            this.btnLoadMessage.ThemeName = "ControlDefault";
            this.btnLoadMessage.ToolTipText = "";
            // 
            // tbSubject
            // 
            this.tbSubject.Disabled = false;
            this.tbSubject.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbSubject.IsReadOnlyMt = false;
            this.tbSubject.Location = new System.Drawing.Point(89, 5);
            this.tbSubject.MaxLength = 100;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.ShowNullText = true;
            this.tbSubject.Size = new System.Drawing.Size(304, 23);
            this.tbSubject.TabIndex = 0;
            this.tbSubject.ToolTipText = null;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = false;
            this.lblSubject.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSubject.Location = new System.Drawing.Point(3, 6);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(80, 21);
            this.lblSubject.TabIndex = 11;
            this.lblSubject.Text = "Subject:";
            this.lblSubject.ThemeName = "ControlDefault";
            this.lblSubject.ToolTipText = null;
            // 
            // btnEditProfiles
            // 
            this.btnEditProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProfiles.CausesValidation = false;
            this.btnEditProfiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditProfiles.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditProfiles.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEditProfiles.Image = ((System.Drawing.Image)(resources.GetObject("btnEditProfiles.Image")));
            this.btnEditProfiles.Location = new System.Drawing.Point(699, 4);
            this.btnEditProfiles.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditProfiles.Name = "btnEditProfiles";
            this.btnEditProfiles.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnEditProfiles.Size = new System.Drawing.Size(22, 22);
            this.btnEditProfiles.TabIndex = 18;
            this.btnEditProfiles.Text = "mtImageButtonField1";
            this.btnEditProfiles.ThemeName = "ControlDefault";
            this.btnEditProfiles.ToolTipText = "";
            // 
            // lblProfile
            // 
            this.lblProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProfile.AutoSize = false;
            this.lblProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblProfile.Location = new System.Drawing.Point(463, 6);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(72, 20);
            this.lblProfile.TabIndex = 17;
            this.lblProfile.Text = "Profile";
            this.lblProfile.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProfile.ThemeName = "ControlDefault";
            this.lblProfile.ToolTipText = null;
            // 
            // ddProfile
            // 
            this.ddProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddProfile.AutoSelectDefaultWhenCleared = true;
            this.ddProfile.AutoSize = false;
            this.ddProfile.DefaultItemsCountInDropDown = 20;
            this.ddProfile.Disabled = false;
            this.ddProfile.DropDownAnimationEnabled = true;
            this.ddProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddProfile.Location = new System.Drawing.Point(541, 6);
            this.ddProfile.MaxDropDownItems = 20;
            this.ddProfile.Name = "ddProfile";
            this.ddProfile.Size = new System.Drawing.Size(155, 20);
            this.ddProfile.TabIndex = 1;
            this.ddProfile.ThemeName = "ControlDefault";
            this.toolTip1.SetToolTip(this.ddProfile, "Email Profile");
            this.ddProfile.ToolTipText = null;
            // 
            // ddFormat
            // 
            this.ddFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFormat.AutoSelectDefaultWhenCleared = true;
            this.ddFormat.AutoSize = false;
            this.ddFormat.CausesValidation = false;
            this.ddFormat.DefaultItemsCountInDropDown = 20;
            this.ddFormat.Disabled = false;
            this.ddFormat.DropDownAnimationEnabled = true;
            this.ddFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddFormat.Location = new System.Drawing.Point(78, 3);
            this.ddFormat.MaxDropDownItems = 20;
            this.ddFormat.Name = "ddFormat";
            this.ddFormat.Size = new System.Drawing.Size(133, 20);
            this.ddFormat.TabIndex = 3;
            this.ddFormat.ThemeName = "ControlDefault";
            this.toolTip1.SetToolTip(this.ddFormat, "Message Format");
            this.ddFormat.ToolTipText = null;
            // 
            // ddPriority
            // 
            this.ddPriority.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPriority.AutoSelectDefaultWhenCleared = true;
            this.ddPriority.AutoSize = false;
            this.ddPriority.CausesValidation = false;
            this.ddPriority.DefaultItemsCountInDropDown = 20;
            this.ddPriority.Disabled = false;
            this.ddPriority.DropDownAnimationEnabled = true;
            this.ddPriority.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPriority.Location = new System.Drawing.Point(295, 3);
            this.ddPriority.MaxDropDownItems = 20;
            this.ddPriority.Name = "ddPriority";
            this.ddPriority.Size = new System.Drawing.Size(121, 20);
            this.ddPriority.TabIndex = 4;
            this.ddPriority.ThemeName = "ControlDefault";
            this.toolTip1.SetToolTip(this.ddPriority, "Message Priority");
            this.ddPriority.ToolTipText = null;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.CausesValidation = false;
            this.btnSend.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSend.Location = new System.Drawing.Point(618, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(110, 24);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.ThemeName = "ControlDefault";
            this.btnSend.ToolTip = "";
            // 
            // lblPreview
            // 
            this.lblPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreview.AutoSize = false;
            this.lblPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPreview.Location = new System.Drawing.Point(521, 3);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(148, 20);
            this.lblPreview.TabIndex = 26;
            this.lblPreview.Text = "Preview before sending";
            this.lblPreview.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPreview.ThemeName = "ControlDefault";
            this.lblPreview.ToolTipText = null;
            // 
            // tgPreview
            // 
            this.tgPreview.AllowAnimation = false;
            this.tgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tgPreview.CausesValidation = false;
            this.tgPreview.Disabled = false;
            this.tgPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgPreview.Location = new System.Drawing.Point(675, 3);
            this.tgPreview.Name = "tgPreview";
            this.tgPreview.OffText = "NO";
            this.tgPreview.OnText = "YES";
            this.tgPreview.Size = new System.Drawing.Size(50, 20);
            this.tgPreview.SwitchElasticity = 0.2D;
            this.tgPreview.TabIndex = 5;
            this.tgPreview.ThemeName = "ControlDefault";
            this.tgPreview.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Smooth;
            this.tgPreview.ToolTipText = null;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(8, 394);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(728, 10);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 28;
            this.progressBar.ThemeName = "ControlDefault";
            this.progressBar.Visible = false;
            // 
            // ucTextControl
            // 
            this.ucTextControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTextControl.FileReferences = ((System.Collections.Generic.List<string>)(resources.GetObject("ucTextControl.FileReferences")));
            this.ucTextControl.IsDirty = false;
            this.ucTextControl.Location = new System.Drawing.Point(8, 48);
            this.ucTextControl.Name = "ucTextControl";
            this.ucTextControl.Size = new System.Drawing.Size(728, 266);
            this.ucTextControl.TabIndex = 2;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = false;
            this.lblPriority.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPriority.Location = new System.Drawing.Point(217, 3);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(72, 20);
            this.lblPriority.TabIndex = 29;
            this.lblPriority.Text = "Priority";
            this.lblPriority.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPriority.ThemeName = "ControlDefault";
            this.lblPriority.ToolTipText = null;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = false;
            this.lblFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFormat.Location = new System.Drawing.Point(3, 3);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(69, 20);
            this.lblFormat.TabIndex = 30;
            this.lblFormat.Text = "Format";
            this.lblFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFormat.ThemeName = "ControlDefault";
            this.lblFormat.ToolTipText = null;
            // 
            // btnLink
            // 
            this.btnLink.CausesValidation = false;
            this.btnLink.Disabled = false;
            this.btnLink.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLink.Hidden = false;
            this.btnLink.Location = new System.Drawing.Point(302, 3);
            this.btnLink.Name = "btnLink";
            this.btnLink.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnLink.Size = new System.Drawing.Size(60, 24);
            this.btnLink.TabIndex = 10;
            this.btnLink.Text = "Link...";
            this.btnLink.ThemeName = "ControlDefault";
            this.btnLink.ToolTipText = "";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
            this.mtTableLayoutPanel1.Controls.Add(this.pnlOptions, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.pnlHeader, 0, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.progressBar, 0, 4);
            this.mtTableLayoutPanel1.Controls.Add(this.ucTextControl, 0, 1);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(4, 3);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 5;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(744, 412);
            this.mtTableLayoutPanel1.TabIndex = 31;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnLoadMessage);
            this.pnlButtons.Controls.Add(this.btnSaveMessage);
            this.pnlButtons.Controls.Add(this.btnSend);
            this.pnlButtons.Controls.Add(this.btnLink);
            this.pnlButtons.Controls.Add(this.btnFields);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(8, 355);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(728, 33);
            this.pnlButtons.TabIndex = 32;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.tgPreview);
            this.pnlOptions.Controls.Add(this.ddPriority);
            this.pnlOptions.Controls.Add(this.ddFormat);
            this.pnlOptions.Controls.Add(this.lblFormat);
            this.pnlOptions.Controls.Add(this.lblPreview);
            this.pnlOptions.Controls.Add(this.lblPriority);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(8, 320);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(728, 29);
            this.pnlOptions.TabIndex = 32;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblSubject);
            this.pnlHeader.Controls.Add(this.tbSubject);
            this.pnlHeader.Controls.Add(this.ddProfile);
            this.pnlHeader.Controls.Add(this.lblProfile);
            this.pnlHeader.Controls.Add(this.btnEditProfiles);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(8, 8);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(728, 34);
            this.pnlHeader.TabIndex = 32;
            // 
            // EmailMessagePageUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Name = "EmailMessagePageUserControl";
            this.Size = new System.Drawing.Size(751, 418);
            ((System.ComponentModel.ISupportInitialize)(this.btnFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLink)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Shared.CustomControls.MtButton btnFields;
        private Shared.CustomControls.MtButton btnSaveMessage;
        private Shared.CustomControls.MtButton btnLoadMessage;
        private Shared.CustomControls.MtTextBoxControl tbSubject;
        private Shared.CustomControls.MtLabelTitle lblSubject;
        private Shared.CustomControls.MtImageButtonField btnEditProfiles;
        private Shared.CustomControls.MtLabel lblProfile;
        private Shared.CustomControls.MtComboBox ddProfile;
        private Shared.CustomControls.MtComboBox ddFormat;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtComboBox ddPriority;
        private TextControl.TextControlUserControl ucTextControl;
        private Shared.CustomControls.MtSplitButton btnSend;
        private Shared.CustomControls.MtLabel lblPreview;
        private Shared.CustomControls.MtToggle tgPreview;
        private Telerik.WinControls.UI.RadProgressBar progressBar;
        private Shared.CustomControls.MtLabel lblPriority;
        private Shared.CustomControls.MtLabel lblFormat;
        private Shared.CustomControls.MtButton btnLink;
        private Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlHeader;
    }
}

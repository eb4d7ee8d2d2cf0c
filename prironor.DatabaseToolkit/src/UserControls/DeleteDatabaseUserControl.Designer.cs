namespace prironor.DatabaseToolkit.UserControls
{
    partial class DeleteDatabaseUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteDatabaseUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRun = new prironor.Shared.CustomControls.MtButton();
            this.pbResultImage = new prironor.Shared.CustomControls.MtImageButton();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ddDatabaseProfile = new prironor.Shared.CustomControls.MtComboBox();
            this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            this.lblConfirmation = new prironor.Shared.CustomControls.MtLabel();
            this.tbConfirmation = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblConfirmationNote = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmationNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.CausesValidation = false;
            this.btnRun.Disabled = false;
            this.btnRun.Hidden = false;
            this.btnRun.Location = new System.Drawing.Point(118, 168);
            this.btnRun.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnRun.Size = new System.Drawing.Size(110, 24);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "Delete Now";
            this.btnRun.ThemeName = "ControlDefault";
            this.btnRun.ToolTipText = "";
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(9, 345);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 30;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(9, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "Delete Database";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(46, 342);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 28;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // ddDatabaseProfile
            // 
            this.ddDatabaseProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabaseProfile.AutoSize = false;
            this.ddDatabaseProfile.CausesValidation = false;
            this.ddDatabaseProfile.DefaultItemsCountInDropDown = 20;
            this.ddDatabaseProfile.Disabled = false;
            this.ddDatabaseProfile.DropDownAnimationEnabled = true;
            this.ddDatabaseProfile.Location = new System.Drawing.Point(118, 103);
            this.ddDatabaseProfile.MaxDropDownItems = 20;
            this.ddDatabaseProfile.Name = "ddDatabaseProfile";
            this.ddDatabaseProfile.Size = new System.Drawing.Size(215, 20);
            this.ddDatabaseProfile.TabIndex = 31;
            this.ddDatabaseProfile.ThemeName = "ControlDefault";
            this.ddDatabaseProfile.ToolTipText = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(9, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 63);
            this.lblInfo.TabIndex = 32;
            this.lblInfo.Text = "This tool enables you to permanently delete a database. You may want to make a ba" +
    "ckup of the database prior to deleting it. A deleted database cannot be recovere" +
    "d. ";
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = false;
            this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseName.Location = new System.Drawing.Point(12, 103);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseName.TabIndex = 33;
            this.lblDatabaseName.Text = "Database Profile";
            this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseName.ThemeName = "ControlDefault";
            this.lblDatabaseName.ToolTipText = null;
            // 
            // lblConfirmation
            // 
            this.lblConfirmation.AutoSize = false;
            this.lblConfirmation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblConfirmation.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmation.Location = new System.Drawing.Point(9, 129);
            this.lblConfirmation.Name = "lblConfirmation";
            this.lblConfirmation.Size = new System.Drawing.Size(100, 20);
            this.lblConfirmation.TabIndex = 34;
            this.lblConfirmation.Text = "Confirmation";
            this.lblConfirmation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConfirmation.ThemeName = "ControlDefault";
            this.lblConfirmation.ToolTipText = null;
            // 
            // tbConfirmation
            // 
            this.tbConfirmation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbConfirmation.Disabled = false;
            this.tbConfirmation.IsReadOnlyMt = false;
            this.tbConfirmation.Location = new System.Drawing.Point(118, 129);
            this.tbConfirmation.MaxLength = 3;
            this.tbConfirmation.Name = "tbConfirmation";
            this.tbConfirmation.ShowNullText = true;
            this.tbConfirmation.Size = new System.Drawing.Size(48, 20);
            this.tbConfirmation.TabIndex = 35;
            this.tbConfirmation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbConfirmation.ThemeName = "ControlDefault";
            this.tbConfirmation.ToolTipText = null;
            // 
            // lblConfirmationNote
            // 
            this.lblConfirmationNote.AutoSize = false;
            this.lblConfirmationNote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmationNote.Location = new System.Drawing.Point(172, 130);
            this.lblConfirmationNote.Name = "lblConfirmationNote";
            this.lblConfirmationNote.Size = new System.Drawing.Size(195, 18);
            this.lblConfirmationNote.TabIndex = 37;
            this.lblConfirmationNote.Text = "(Type \'YES\' to confirm deletion.)";
            this.lblConfirmationNote.ThemeName = "ControlDefault";
            this.lblConfirmationNote.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle1.Location = new System.Drawing.Point(12, 210);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(511, 18);
            this.mtLabelTitle1.TabIndex = 38;
            this.mtLabelTitle1.Text = "Always stop and restart the server after deleting databases. (Using the Server Ut" +
    "ility)";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // DeleteDatabaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.lblConfirmationNote);
            this.Controls.Add(this.tbConfirmation);
            this.Controls.Add(this.lblConfirmation);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.ddDatabaseProfile);
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.btnRun);
            this.Name = "DeleteDatabaseUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmationNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtButton btnRun;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtImageButton pbResultImage;
        private prironor.Shared.CustomControls.MtLabelTitle lblTitle;
        private prironor.Shared.CustomControls.MtLabelTitle lblResultMessage;
        private prironor.Shared.CustomControls.MtComboBox ddDatabaseProfile;
        private prironor.Shared.CustomControls.MtLabelTitle lblInfo;
        private prironor.Shared.CustomControls.MtLabel lblDatabaseName;
        private prironor.Shared.CustomControls.MtLabel lblConfirmation;
        private prironor.Shared.CustomControls.MtTextBoxControl tbConfirmation;
        private prironor.Shared.CustomControls.MtLabelTitle lblConfirmationNote;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
    }
}

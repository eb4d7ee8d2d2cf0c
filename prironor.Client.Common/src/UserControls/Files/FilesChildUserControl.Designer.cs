namespace prironor.Client.Common.UserControls.Files
{
    partial class FilesChildUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesChildUserControl));
            this.tbDescription = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFilePath = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblFile = new prironor.Shared.CustomControls.MtLabel();
            this.lblDescription = new prironor.Shared.CustomControls.MtLabel();
            this.btnChooseFile = new prironor.Shared.CustomControls.MtImageButtonField();
            this.lblDateAdded = new prironor.Shared.CustomControls.MtLabel();
            this.mtDateBox1 = new prironor.Shared.CustomControls.MtDateBox();
            this.dtDateAdded = new prironor.Shared.CustomControls.MtDateBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateAdded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtDateBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateAdded)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDescription.Disabled = false;
            this.tbDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDescription.IsReadOnlyMt = false;
            this.tbDescription.Location = new System.Drawing.Point(94, 40);
            this.tbDescription.MaxLength = 50;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.RootElement.ControlBounds = new System.Drawing.Rectangle(94, 40, 125, 20);
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(274, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.ToolTipText = null;
            // 
            // tbFilePath
            // 
            this.tbFilePath.BackColor = System.Drawing.SystemColors.Info;
            this.tbFilePath.CausesValidation = false;
            this.tbFilePath.Disabled = false;
            this.tbFilePath.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbFilePath.IsReadOnly = true;
            this.tbFilePath.IsReadOnlyMt = true;
            this.tbFilePath.Location = new System.Drawing.Point(94, 14);
            this.tbFilePath.MaxLength = 50;
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.RootElement.ControlBounds = new System.Drawing.Rectangle(94, 14, 125, 20);
            this.tbFilePath.ShowNullText = true;
            this.tbFilePath.Size = new System.Drawing.Size(434, 20);
            this.tbFilePath.TabIndex = 1;
            this.tbFilePath.TabStop = false;
            this.tbFilePath.ToolTipText = null;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = false;
            this.lblFile.Location = new System.Drawing.Point(4, 14);
            this.lblFile.Name = "lblFile";
            this.lblFile.RootElement.ControlBounds = new System.Drawing.Rectangle(4, 14, 100, 20);
            this.lblFile.Size = new System.Drawing.Size(84, 20);
            this.lblFile.TabIndex = 2;
            this.lblFile.Text = "File";
            this.lblFile.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFile.ThemeName = "ControlDefault";
            this.lblFile.ToolTipText = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(4, 40);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.RootElement.ControlBounds = new System.Drawing.Rectangle(4, 40, 100, 20);
            this.lblDescription.Size = new System.Drawing.Size(84, 20);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.CausesValidation = false;
            this.btnChooseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseFile.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnChooseFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnChooseFile.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseFile.Image")));
            this.btnChooseFile.Location = new System.Drawing.Point(531, 12);
            this.btnChooseFile.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.RootElement.ControlBounds = new System.Drawing.Rectangle(531, 12, 22, 22);
            this.btnChooseFile.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnChooseFile.Size = new System.Drawing.Size(22, 22);
            this.btnChooseFile.TabIndex = 0;
            this.btnChooseFile.Text = "mtImageButtonField1";
            this.btnChooseFile.ThemeName = "ControlDefault";
            this.btnChooseFile.ToolTipText = "";
            // 
            // lblDateAdded
            // 
            this.lblDateAdded.AutoSize = false;
            this.lblDateAdded.Location = new System.Drawing.Point(5, 66);
            this.lblDateAdded.Name = "lblDateAdded";
            this.lblDateAdded.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 66, 100, 20);
            this.lblDateAdded.Size = new System.Drawing.Size(84, 20);
            this.lblDateAdded.TabIndex = 5;
            this.lblDateAdded.Text = "Date Added";
            this.lblDateAdded.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateAdded.ThemeName = "ControlDefault";
            this.lblDateAdded.ToolTipText = null;
            // 
            // mtDateBox1
            // 
            this.mtDateBox1.AutoSize = false;
            this.mtDateBox1.Disabled = false;
            this.mtDateBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtDateBox1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mtDateBox1.Location = new System.Drawing.Point(0, 0);
            this.mtDateBox1.Name = "mtDateBox1";
            this.mtDateBox1.Size = new System.Drawing.Size(95, 20);
            this.mtDateBox1.TabIndex = 0;
            this.mtDateBox1.TabStop = false;
            this.mtDateBox1.Text = "04/27/2022";
            this.mtDateBox1.ThemeName = "ControlDefault";
            this.mtDateBox1.ToolTipText = null;
            this.mtDateBox1.Value = new System.DateTime(2022, 4, 27, 7, 38, 36, 803);
            // 
            // dtDateAdded
            // 
            this.dtDateAdded.AutoSize = false;
            this.dtDateAdded.BackColor = System.Drawing.SystemColors.Info;
            this.dtDateAdded.CausesValidation = false;
            this.dtDateAdded.CustomFormat = "g";
            this.dtDateAdded.Disabled = false;
            this.dtDateAdded.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtDateAdded.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDateAdded.Location = new System.Drawing.Point(94, 66);
            this.dtDateAdded.Name = "dtDateAdded";
            this.dtDateAdded.ReadOnly = true;
            this.dtDateAdded.ShowItemToolTips = false;
            this.dtDateAdded.Size = new System.Drawing.Size(155, 20);
            this.dtDateAdded.TabIndex = 7;
            this.dtDateAdded.TabStop = false;
            this.dtDateAdded.ThemeName = "ControlDefault";
            this.dtDateAdded.ToolTipText = null;
            this.dtDateAdded.Value = new System.DateTime(((long)(0)));
            // 
            // FilesChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dtDateAdded);
            this.Controls.Add(this.lblDateAdded);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.tbFilePath);
            this.Controls.Add(this.tbDescription);
            this.Name = "FilesChildUserControl";
            this.Size = new System.Drawing.Size(595, 95);
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateAdded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtDateBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateAdded)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbDescription;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFilePath;
        private prironor.Shared.CustomControls.MtLabel lblFile;
        private prironor.Shared.CustomControls.MtLabel lblDescription;
        private prironor.Shared.CustomControls.MtImageButtonField btnChooseFile;
        private prironor.Shared.CustomControls.MtLabel lblDateAdded;
        private prironor.Shared.CustomControls.MtDateBox mtDateBox1;
        private prironor.Shared.CustomControls.MtDateBox dtDateAdded;
    }
}

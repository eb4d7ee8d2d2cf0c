namespace prironor.Client.Common.UserControls.Photo
{
    partial class PhotoMiniUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDeletePhoto = new prironor.Shared.CustomControls.MtImageButtonField();
            this.btnAddPhoto = new prironor.Shared.CustomControls.MtImageButtonField();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            this.btnSaveToFile = new prironor.Shared.CustomControls.MtImageButtonField();
            this.btnEditPhoto = new prironor.Shared.CustomControls.MtImageButtonField();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveToFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeletePhoto
            // 
            this.btnDeletePhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeletePhoto.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeletePhoto.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDeletePhoto.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.btnDeletePhoto.Location = new System.Drawing.Point(54, 99);
            this.btnDeletePhoto.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeletePhoto.Name = "btnDeletePhoto";
            this.btnDeletePhoto.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeletePhoto.Size = new System.Drawing.Size(24, 24);
            this.btnDeletePhoto.TabIndex = 3;
            this.btnDeletePhoto.ThemeName = "ControlDefault";
            this.btnDeletePhoto.ToolTipText = "";
            // 
            // btnAddPhoto
            // 
            this.btnAddPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPhoto.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAddPhoto.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAddPhoto.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.btnAddPhoto.Location = new System.Drawing.Point(0, 99);
            this.btnAddPhoto.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAddPhoto.Name = "btnAddPhoto";
            this.btnAddPhoto.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAddPhoto.Size = new System.Drawing.Size(24, 24);
            this.btnAddPhoto.TabIndex = 1;
            this.btnAddPhoto.ThemeName = "ControlDefault";
            this.btnAddPhoto.ToolTipText = "";
            // 
            // pbPhoto
            // 
            this.pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPhoto.Image = global::prironor.Client.Common.Properties.Resources.NoPhoto;
            this.pbPhoto.Location = new System.Drawing.Point(0, 0);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new System.Drawing.Size(78, 94);
            this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPhoto.TabIndex = 104;
            this.pbPhoto.TabStop = false;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveToFile.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnSaveToFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSaveToFile.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.btnSaveToFile.Location = new System.Drawing.Point(81, 2);
            this.btnSaveToFile.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSaveToFile.Size = new System.Drawing.Size(24, 24);
            this.btnSaveToFile.TabIndex = 0;
            this.btnSaveToFile.ThemeName = "ControlDefault";
            this.btnSaveToFile.ToolTipText = "";
            // 
            // btnEditPhoto
            // 
            this.btnEditPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditPhoto.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditPhoto.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEditPhoto.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.btnEditPhoto.Location = new System.Drawing.Point(26, 99);
            this.btnEditPhoto.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditPhoto.Name = "btnEditPhoto";
            this.btnEditPhoto.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditPhoto.Size = new System.Drawing.Size(24, 24);
            this.btnEditPhoto.TabIndex = 2;
            this.btnEditPhoto.ThemeName = "ControlDefault";
            this.btnEditPhoto.ToolTipText = "";
            // 
            // PhotoMiniUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnEditPhoto);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.btnAddPhoto);
            this.Controls.Add(this.pbPhoto);
            this.Controls.Add(this.btnDeletePhoto);
            this.Name = "PhotoMiniUserControl";
            this.Size = new System.Drawing.Size(120, 128);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeletePhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditPhoto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

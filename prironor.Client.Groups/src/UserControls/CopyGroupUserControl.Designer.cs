namespace prironor.Client.Groups.UserControls
{
    partial class CopyGroupUserControl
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblIncludeRelationships = new prironor.Shared.CustomControls.MtLabel();
            this.tgCopyRelationships = new prironor.Shared.CustomControls.MtToggle();
            this.lblAllAddresses = new prironor.Shared.CustomControls.MtLabel();
            this.tgAllAddresses = new prironor.Shared.CustomControls.MtToggle();
            this.tbNewGroupName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDisplayId = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeRelationships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCopyRelationships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAllAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIncludeRelationships
            // 
            this.lblIncludeRelationships.AutoSize = false;
            this.lblIncludeRelationships.Location = new System.Drawing.Point(6, 56);
            this.lblIncludeRelationships.Name = "lblIncludeRelationships";
            this.lblIncludeRelationships.Size = new System.Drawing.Size(147, 20);
            this.lblIncludeRelationships.TabIndex = 10;
            this.lblIncludeRelationships.Text = "Include Associations";
            this.lblIncludeRelationships.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeRelationships.ThemeName = "ControlDefault";
            // 
            // tgCopyRelationships
            // 
            this.tgCopyRelationships.Location = new System.Drawing.Point(159, 56);
            this.tgCopyRelationships.Name = "tgCopyRelationships";
            this.tgCopyRelationships.OffText = "NO";
            this.tgCopyRelationships.OnText = "YES";
            this.tgCopyRelationships.Size = new System.Drawing.Size(50, 20);
            this.tgCopyRelationships.TabIndex = 5;
            // 
            // lblAllAddresses
            // 
            this.lblAllAddresses.AutoSize = false;
            this.lblAllAddresses.Location = new System.Drawing.Point(6, 28);
            this.lblAllAddresses.Name = "lblAllAddresses";
            this.lblAllAddresses.Size = new System.Drawing.Size(147, 20);
            this.lblAllAddresses.TabIndex = 9;
            this.lblAllAddresses.Text = "Include All Addresses";
            this.lblAllAddresses.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAllAddresses.ThemeName = "ControlDefault";
            // 
            // tgAllAddresses
            // 
            this.tgAllAddresses.Location = new System.Drawing.Point(159, 29);
            this.tgAllAddresses.Name = "tgAllAddresses";
            this.tgAllAddresses.OffText = "NO";
            this.tgAllAddresses.OnText = "YES";
            this.tgAllAddresses.Size = new System.Drawing.Size(50, 20);
            this.tgAllAddresses.TabIndex = 4;
            // 
            // tbNewGroupName
            // 
            this.tbNewGroupName.IsReadOnlyMt = false;
            this.tbNewGroupName.Location = new System.Drawing.Point(95, 3);
            this.tbNewGroupName.MaxLength = 50;
            this.tbNewGroupName.Name = "tbNewGroupName";
            this.tbNewGroupName.ShowNullText = true;
            this.tbNewGroupName.Size = new System.Drawing.Size(383, 20);
            this.tbNewGroupName.TabIndex = 3;
            // 
            // lblDisplayId
            // 
            this.lblDisplayId.AutoSize = false;
            this.lblDisplayId.Location = new System.Drawing.Point(9, 4);
            this.lblDisplayId.Name = "lblDisplayId";
            this.lblDisplayId.Size = new System.Drawing.Size(79, 20);
            this.lblDisplayId.TabIndex = 6;
            this.lblDisplayId.Text = "New Name";
            this.lblDisplayId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayId.ThemeName = "ControlDefault";
            // 
            // CopyGroupUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblIncludeRelationships);
            this.Controls.Add(this.tgCopyRelationships);
            this.Controls.Add(this.lblAllAddresses);
            this.Controls.Add(this.tgAllAddresses);
            this.Controls.Add(this.tbNewGroupName);
            this.Controls.Add(this.lblDisplayId);
            this.Name = "CopyGroupUserControl";
            this.Size = new System.Drawing.Size(494, 91);
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeRelationships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCopyRelationships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAllAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblDisplayId;
        private prironor.Shared.CustomControls.MtTextBoxControl tbNewGroupName;
        private prironor.Shared.CustomControls.MtToggle tgAllAddresses;
        private prironor.Shared.CustomControls.MtLabel lblAllAddresses;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtToggle tgCopyRelationships;
        private prironor.Shared.CustomControls.MtLabel lblIncludeRelationships;
    }
}

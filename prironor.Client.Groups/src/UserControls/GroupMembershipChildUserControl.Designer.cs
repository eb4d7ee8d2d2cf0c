namespace prironor.Client.Groups.UserControls
{
    partial class GroupMembershipChildUserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupMembershipChildUserControl));
            this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblEndDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblStartDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblMemberName = new prironor.Shared.CustomControls.MtLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbMemberName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnMemberQuickSelect = new prironor.Shared.UserControls.MemberQuickSelectButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMemberQuickSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // dtEndDate
            // 
            this.dtEndDate.AutoSize = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(99, 58);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 22);
            this.dtEndDate.TabIndex = 2;
            this.dtEndDate.TabStop = false;
            this.dtEndDate.ThemeName = "ControlDefault";
            this.dtEndDate.Value = new System.DateTime(0L);
            // 
            // dtStartDate
            // 
            this.dtStartDate.AutoSize = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(99, 30);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 22);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.TabStop = false;
            this.dtStartDate.ThemeName = "ControlDefault";
            this.dtStartDate.Value = new System.DateTime(0L);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = false;
            this.lblEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEndDate.ForeColor = System.Drawing.Color.Black;
            this.lblEndDate.Location = new System.Drawing.Point(4, 59);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(88, 20);
            this.lblEndDate.TabIndex = 29;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndDate.ThemeName = "ControlDefault";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = false;
            this.lblStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStartDate.ForeColor = System.Drawing.Color.Black;
            this.lblStartDate.Location = new System.Drawing.Point(4, 31);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(89, 20);
            this.lblStartDate.TabIndex = 28;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStartDate.ThemeName = "ControlDefault";
            // 
            // lblMemberName
            // 
            this.lblMemberName.AutoSize = false;
            this.lblMemberName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMemberName.ForeColor = System.Drawing.Color.Black;
            this.lblMemberName.Location = new System.Drawing.Point(4, 3);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Size = new System.Drawing.Size(88, 20);
            this.lblMemberName.TabIndex = 46;
            this.lblMemberName.Text = "Member";
            this.lblMemberName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMemberName.ThemeName = "ControlDefault";
            // 
            // tbMemberName
            // 
            this.tbMemberName.BackColor = System.Drawing.SystemColors.Info;
            this.tbMemberName.IsReadOnly = true;
            this.tbMemberName.IsReadOnlyMt = true;
            this.tbMemberName.Location = new System.Drawing.Point(99, 4);
            this.tbMemberName.MaxLength = 100;
            this.tbMemberName.Name = "tbMemberName";
            this.tbMemberName.ShowNullText = true;
            this.tbMemberName.Size = new System.Drawing.Size(313, 20);
            this.tbMemberName.TabIndex = 47;
            // 
            // btnMemberQuickSelect
            // 
            this.btnMemberQuickSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberQuickSelect.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMemberQuickSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnMemberQuickSelect.Image")));
            this.btnMemberQuickSelect.Location = new System.Drawing.Point(415, 3);
            this.btnMemberQuickSelect.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnMemberQuickSelect.Name = "btnMemberQuickSelect";
            this.btnMemberQuickSelect.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnMemberQuickSelect.Size = new System.Drawing.Size(22, 22);
            this.btnMemberQuickSelect.TabIndex = 48;
            this.btnMemberQuickSelect.ThemeName = "ControlDefault";
            this.btnMemberQuickSelect.ToolTipText = "";
            // 
            // GroupMembershipChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnMemberQuickSelect);
            this.Controls.Add(this.tbMemberName);
            this.Controls.Add(this.lblMemberName);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblStartDate);
            this.Name = "GroupMembershipChildUserControl";
            this.Size = new System.Drawing.Size(487, 95);
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMemberQuickSelect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtDateBox dtEndDate;
        private prironor.Shared.CustomControls.MtDateBox dtStartDate;
        private prironor.Shared.CustomControls.MtLabel lblEndDate;
        private prironor.Shared.CustomControls.MtLabel lblStartDate;
        private prironor.Shared.CustomControls.MtLabel lblMemberName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMemberName;
        private prironor.Shared.UserControls.MemberQuickSelectButton btnMemberQuickSelect;
    }
}

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class MaintainUserTabsChildUserControl
    {
        private System.ComponentModel.IContainer components;

        private prironor.Shared.CustomControls.MtLabel lblActive;
        private prironor.Shared.CustomControls.MtToggle tgIsVisible;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSectionName;
        private prironor.Shared.CustomControls.MtLabel lblSectionName;
        private prironor.Shared.CustomControls.MtLabelTitle lblCannotHideNotice;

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
            this.lblActive = new prironor.Shared.CustomControls.MtLabel();
            this.tgIsVisible = new prironor.Shared.CustomControls.MtToggle();
            this.tbSectionName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblSectionName = new prironor.Shared.CustomControls.MtLabel();
            this.lblCannotHideNotice = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSectionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSectionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCannotHideNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(6, 26);
            this.lblActive.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(85, 20);
            this.lblActive.TabIndex = 11;
            this.lblActive.Text = "Visible";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // tgIsVisible
            // 
            this.tgIsVisible.AllowAnimation = false;
            this.tgIsVisible.Disabled = false;
            this.tgIsVisible.Location = new System.Drawing.Point(97, 26);
            this.tgIsVisible.Name = "tgIsVisible";
            this.tgIsVisible.OffText = "NO";
            this.tgIsVisible.OnText = "YES";
            this.tgIsVisible.Size = new System.Drawing.Size(50, 20);
            this.tgIsVisible.SwitchElasticity = 0.2D;
            this.tgIsVisible.TabIndex = 9;
            this.tgIsVisible.ThemeName = "ControlDefault";
            this.tgIsVisible.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIsVisible.ToolTipText = null;
            // 
            // tbSectionName
            // 
            this.tbSectionName.BackColor = System.Drawing.SystemColors.Info;
            this.tbSectionName.Disabled = false;
            this.tbSectionName.IsReadOnly = true;
            this.tbSectionName.IsReadOnlyMt = true;
            this.tbSectionName.Location = new System.Drawing.Point(97, 0);
            this.tbSectionName.MaxLength = 100;
            this.tbSectionName.Name = "tbSectionName";
            this.tbSectionName.ShowNullText = true;
            this.tbSectionName.Size = new System.Drawing.Size(250, 20);
            this.tbSectionName.TabIndex = 8;
            this.tbSectionName.ThemeName = "ControlDefault";
            this.tbSectionName.ToolTipText = null;
            // 
            // lblSectionName
            // 
            this.lblSectionName.AutoSize = false;
            this.lblSectionName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSectionName.ForeColor = System.Drawing.Color.Black;
            this.lblSectionName.Location = new System.Drawing.Point(6, 0);
            this.lblSectionName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSectionName.Name = "lblSectionName";
            this.lblSectionName.Size = new System.Drawing.Size(85, 20);
            this.lblSectionName.TabIndex = 10;
            this.lblSectionName.Text = "Page Name";
            this.lblSectionName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSectionName.ThemeName = "ControlDefault";
            this.lblSectionName.ToolTipText = null;
            // 
            // lblCannotHideNotice
            // 
            this.lblCannotHideNotice.AutoSize = false;
            this.lblCannotHideNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCannotHideNotice.ForeColor = System.Drawing.Color.Navy;
            this.lblCannotHideNotice.Location = new System.Drawing.Point(154, 27);
            this.lblCannotHideNotice.Name = "lblCannotHideNotice";
            this.lblCannotHideNotice.Size = new System.Drawing.Size(193, 18);
            this.lblCannotHideNotice.TabIndex = 12;
            this.lblCannotHideNotice.Text = "This page cannot be hidden.";
            this.lblCannotHideNotice.ThemeName = "ControlDefault";
            this.lblCannotHideNotice.ToolTipText = null;
            // 
            // MaintainUserTabsChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblCannotHideNotice);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgIsVisible);
            this.Controls.Add(this.tbSectionName);
            this.Controls.Add(this.lblSectionName);
            this.Name = "MaintainUserTabsChildUserControl";
            this.Size = new System.Drawing.Size(387, 56);
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSectionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSectionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCannotHideNotice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

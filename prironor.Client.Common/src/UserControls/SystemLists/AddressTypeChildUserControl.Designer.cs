namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class AddressTypeChildUserControl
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 20);
            this.lblName.TabIndex = 179;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(77, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            this.tgIsDefault.Location = new System.Drawing.Point(77, 29);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.TabIndex = 1;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(8, 29);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // AddressTypeChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "ActLocTypeChildUserControl";
            this.Size = new System.Drawing.Size(306, 62);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtToggle tgIsDefault;
        private prironor.Shared.CustomControls.MtLabel lblDefault;
    }
}

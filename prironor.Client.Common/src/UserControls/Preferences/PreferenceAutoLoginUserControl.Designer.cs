namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceAutoLoginUserControl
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
            this.lblUserName = new prironor.Shared.CustomControls.MtLabel();
            this.lblPassword = new prironor.Shared.CustomControls.MtLabel();
            this.lblDatabase = new prironor.Shared.CustomControls.MtLabel();
            this.ddDatabase = new prironor.Shared.CustomControls.MtComboBox();
            this.tbPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = false;
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUserName.Location = new System.Drawing.Point(3, 3);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(103, 20);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ThemeName = "ControlDefault";
            this.lblUserName.ToolTipText = null;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(3, 29);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(103, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.ThemeName = "ControlDefault";
            this.lblPassword.ToolTipText = null;
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = false;
            this.lblDatabase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabase.Location = new System.Drawing.Point(3, 56);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(103, 20);
            this.lblDatabase.TabIndex = 5;
            this.lblDatabase.Text = "Database";
            this.lblDatabase.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabase.ThemeName = "ControlDefault";
            this.lblDatabase.ToolTipText = null;
            // 
            // ddDatabase
            // 
            this.ddDatabase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabase.AutoSize = false;
            this.ddDatabase.DefaultItemsCountInDropDown = 20;
            this.ddDatabase.Disabled = false;
            this.ddDatabase.DropDownAnimationEnabled = true;
            this.ddDatabase.Location = new System.Drawing.Point(112, 55);
            this.ddDatabase.MaxDropDownItems = 20;
            this.ddDatabase.Name = "ddDatabase";
            this.ddDatabase.Size = new System.Drawing.Size(180, 20);
            this.ddDatabase.TabIndex = 2;
            this.ddDatabase.ThemeName = "ControlDefault";
            this.ddDatabase.ToolTipText = null;
            // 
            // tbPassword
            // 
            this.tbPassword.Disabled = false;
            this.tbPassword.IsReadOnlyMt = false;
            this.tbPassword.Location = new System.Drawing.Point(112, 29);
            this.tbPassword.MaxLength = 100;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(156, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.ThemeName = "ControlDefault";
            this.tbPassword.ToolTipText = null;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUserName
            // 
            this.tbUserName.Disabled = false;
            this.tbUserName.IsReadOnlyMt = false;
            this.tbUserName.Location = new System.Drawing.Point(112, 3);
            this.tbUserName.MaxLength = 100;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ShowNullText = true;
            this.tbUserName.Size = new System.Drawing.Size(156, 20);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.ThemeName = "ControlDefault";
            this.tbUserName.ToolTipText = null;
            // 
            // PreferenceAutoLoginUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddDatabase);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Name = "PreferenceAutoLoginUserControl";
            this.Size = new System.Drawing.Size(336, 115);
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblUserName;
        private prironor.Shared.CustomControls.MtLabel lblPassword;
        private prironor.Shared.CustomControls.MtLabel lblDatabase;
        private prironor.Shared.CustomControls.MtComboBox ddDatabase;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPassword;
        private prironor.Shared.CustomControls.MtTextBoxControl tbUserName;
    }
}

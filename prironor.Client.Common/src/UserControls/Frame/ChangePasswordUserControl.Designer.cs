namespace prironor.Client.Common.UserControls.Frame
{
    using prironor.Shared.Base;
    using prironor.Shared.CustomControls;
    using telerik = Telerik.WinControls.UI;

    /// <summary>
    /// ChangePasswordUserControl
    /// </summary>
    public partial class ChangePasswordUserControl : MtUserControlBase
    {
        #region ***Declarations***

        /// <summary>
        /// SaveCloseUserControl
        /// </summary>
        private prironor.Shared.UserControls.SaveCloseUserControl _buttonBar;

        /// <summary>
        /// Current Password
        /// </summary>
        private MtLabel lblCurrentPassword;

        /// <summary>
        /// Current Password
        /// </summary>
        private MtTextBoxControl tbCurrentPassword;

        /// <summary>
        /// Password
        /// </summary>
        private MtTextBoxControl tbPassword;

        /// <summary>
        /// ConfirmPassword
        /// </summary>
        private MtTextBoxControl tbConfirmPassword;

        /// <summary>
        /// New Password Match
        /// </summary>
        private MtImageButtonField imgNewPasswordMatch;

        /// <summary>
        /// UsePassword Toggle
        /// </summary>
        private MtToggle tgUsePassword;

        /// <summary>
        /// UsePassword Label
        /// </summary>
        private MtLabel lblUsePassword;

        /// <summary>
        /// lblPassword
        /// </summary>
        private MtLabel lblPassword;

        /// <summary>
        /// Defines the component
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region ***Functions***

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordUserControl));
            this.lblCurrentPassword = new MtLabel();
            this.tbCurrentPassword = new MtTextBoxControl();
            this.tbPassword = new MtTextBoxControl();
            this.tbConfirmPassword = new MtTextBoxControl();
            this.imgNewPasswordMatch = new MtImageButtonField();
            this.tgUsePassword = new MtToggle();
            this.lblUsePassword = new MtLabel();
            this.lblPassword = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCurrentPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            this.SuspendLayout();
            //
            // lblCurrentPassword
            //
            this.lblCurrentPassword.AutoSize = false;
            this.lblCurrentPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCurrentPassword.Location = new System.Drawing.Point(6, 8);
            this.lblCurrentPassword.Name = "lblCurrentPassword";
            this.lblCurrentPassword.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentPassword.TabIndex = 0;
            this.lblCurrentPassword.Text = "Current Password";
            this.lblCurrentPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentPassword.ThemeName = "ControlDefault";
            this.lblCurrentPassword.ToolTipText = null;
            //
            // tbCurrentPassword
            //
            this.tbCurrentPassword.Disabled = false;
            this.tbCurrentPassword.IsReadOnlyMt = false;
            this.tbCurrentPassword.Location = new System.Drawing.Point(113, 7);
            this.tbCurrentPassword.MaxLength = 15;
            this.tbCurrentPassword.Name = "tbCurrentPassword";
            this.tbCurrentPassword.PasswordChar = '*';
            this.tbCurrentPassword.ShowNullText = true;
            this.tbCurrentPassword.Size = new System.Drawing.Size(125, 20);
            this.tbCurrentPassword.TabIndex = 0;
            this.tbCurrentPassword.ToolTipText = null;
            //
            // tbPassword
            //
            this.tbPassword.CausesValidation = false;
            this.tbPassword.Disabled = false;
            this.tbPassword.IsReadOnlyMt = false;
            this.tbPassword.Location = new System.Drawing.Point(113, 60);
            this.tbPassword.MaxLength = 15;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.NullText = "Password";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(125, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.ToolTipText = null;
            //
            // tbConfirmPassword
            //
            this.tbConfirmPassword.CausesValidation = false;
            this.tbConfirmPassword.Disabled = false;
            this.tbConfirmPassword.IsReadOnlyMt = false;
            this.tbConfirmPassword.Location = new System.Drawing.Point(113, 86);
            this.tbConfirmPassword.MaxLength = 15;
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.NullText = "Confirm Password";
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ShowNullText = true;
            this.tbConfirmPassword.Size = new System.Drawing.Size(125, 20);
            this.tbConfirmPassword.TabIndex = 3;
            this.tbConfirmPassword.ToolTipText = null;
            //
            // imgNewPasswordMatch
            //
            this.imgNewPasswordMatch.CausesValidation = false;
            this.imgNewPasswordMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgNewPasswordMatch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.imgNewPasswordMatch.Image = ((System.Drawing.Image)(resources.GetObject("imgNewPasswordMatch.Image")));
            this.imgNewPasswordMatch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.imgNewPasswordMatch.Location = new System.Drawing.Point(239, 84);
            this.imgNewPasswordMatch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.imgNewPasswordMatch.Name = "imgNewPasswordMatch";
            this.imgNewPasswordMatch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.imgNewPasswordMatch.Size = new System.Drawing.Size(22, 22);
            this.imgNewPasswordMatch.TabIndex = 4;
            this.imgNewPasswordMatch.TabStop = false;
            this.imgNewPasswordMatch.ThemeName = "ControlDefault";
            this.imgNewPasswordMatch.ToolTipText = "";
            //
            // tgUsePassword
            //
            this.tgUsePassword.AllowAnimation = false;
            this.tgUsePassword.CausesValidation = false;
            this.tgUsePassword.Disabled = false;
            this.tgUsePassword.Location = new System.Drawing.Point(113, 34);
            this.tgUsePassword.Name = "tgUsePassword";
            this.tgUsePassword.OffText = "NO";
            this.tgUsePassword.OnText = "YES";
            this.tgUsePassword.Size = new System.Drawing.Size(50, 20);
            this.tgUsePassword.SwitchElasticity = 0.2D;
            this.tgUsePassword.TabIndex = 1;
            this.tgUsePassword.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickMoveNextStateAndEndAnimation;
            this.tgUsePassword.ToolTipText = null;
            //
            // lblUsePassword
            //
            this.lblUsePassword.AutoSize = false;
            this.lblUsePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUsePassword.Location = new System.Drawing.Point(6, 34);
            this.lblUsePassword.Name = "lblUsePassword";
            this.lblUsePassword.Size = new System.Drawing.Size(100, 20);
            this.lblUsePassword.TabIndex = 6;
            this.lblUsePassword.Text = "Use Password";
            this.lblUsePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsePassword.ThemeName = "ControlDefault";
            this.lblUsePassword.ToolTipText = null;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(7, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 20);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.ThemeName = "ControlDefault";
            this.lblPassword.ToolTipText = null;
            //
            // ChangePasswordUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUsePassword);
            this.Controls.Add(this.tgUsePassword);
            this.Controls.Add(this.imgNewPasswordMatch);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbCurrentPassword);
            this.Controls.Add(this.lblCurrentPassword);
            this.Name = "ChangePasswordUserControl";
            this.Size = new System.Drawing.Size(287, 127);
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCurrentPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

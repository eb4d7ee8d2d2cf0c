using System;
using Telerik.WinControls.Layouts;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
using prironor.Shared.Helpers;

namespace prironor.Client.Common.UserControls.Frame
{
    partial class NewPasswordUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPasswordUserControl));
            this.mtLabel2 = new MtLabel();
            this.mtLabel3 = new MtLabel();
            this.tbPassword = new MtTextBoxControl();
            this.tbConfirmPassword = new MtTextBoxControl();
            this.imgNewPasswordMatch = new MtImageButtonField();
            this.lblUserName = new MtLabel();
            this.tbUserName = new MtTextBoxControl();
            this.lblUsePassword = new MtLabel();
            this.tgUsePassword = new MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).BeginInit();
            this.SuspendLayout();
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel2.Location = new System.Drawing.Point(6, 59);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new System.Drawing.Size(100, 20);
            this.mtLabel2.TabIndex = 1;
            this.mtLabel2.Text = "New Password";
            this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel2.ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // mtLabel3
            // 
            this.mtLabel3.AutoSize = false;
            this.mtLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel3.Location = new System.Drawing.Point(6, 85);
            this.mtLabel3.Name = "mtLabel3";
            this.mtLabel3.Size = new System.Drawing.Size(100, 20);
            this.mtLabel3.TabIndex = 2;
            this.mtLabel3.Text = "Confirm Password";
            this.mtLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel3.ThemeName = "ControlDefault";
            this.mtLabel3.ToolTipText = null;
            // 
            // tbPassword
            // 
            this.tbPassword.Disabled = false;
            this.tbPassword.IsReadOnlyMt = false;
            this.tbPassword.Location = new System.Drawing.Point(113, 59);
            this.tbPassword.MaxLength = 15;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(125, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.ToolTipText = null;
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Disabled = false;
            this.tbConfirmPassword.IsReadOnlyMt = false;
            this.tbConfirmPassword.Location = new System.Drawing.Point(113, 85);
            this.tbConfirmPassword.MaxLength = 15;
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ShowNullText = true;
            this.tbConfirmPassword.Size = new System.Drawing.Size(125, 20);
            this.tbConfirmPassword.TabIndex = 3;
            this.tbConfirmPassword.ToolTipText = null;
            // 
            // imgNewPasswordMatch
            // 
            this.imgNewPasswordMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgNewPasswordMatch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.imgNewPasswordMatch.Image = ((System.Drawing.Image)(resources.GetObject("imgNewPasswordMatch.Image")));
            this.imgNewPasswordMatch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.imgNewPasswordMatch.Location = new System.Drawing.Point(241, 83);
            this.imgNewPasswordMatch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.imgNewPasswordMatch.Name = "imgNewPasswordMatch";
            this.imgNewPasswordMatch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.imgNewPasswordMatch.Size = new System.Drawing.Size(22, 22);
            this.imgNewPasswordMatch.TabIndex = 4;
            this.imgNewPasswordMatch.TabStop = false;
            this.imgNewPasswordMatch.Text = "mtImageButtonField1";
            this.imgNewPasswordMatch.ThemeName = "ControlDefault";
            this.imgNewPasswordMatch.ToolTipText = "";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = false;
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUserName.Location = new System.Drawing.Point(6, 8);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 20);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ThemeName = "ControlDefault";
            this.lblUserName.ToolTipText = null;
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.SystemColors.Info;
            this.tbUserName.Disabled = false;
            this.tbUserName.IsReadOnly = true;
            this.tbUserName.IsReadOnlyMt = true;
            this.tbUserName.Location = new System.Drawing.Point(113, 7);
            this.tbUserName.MaxLength = 15;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ShowNullText = true;
            this.tbUserName.Size = new System.Drawing.Size(125, 20);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.ToolTipText = null;
            // 
            // lblUsePassword
            // 
            this.lblUsePassword.AutoSize = false;
            this.lblUsePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUsePassword.Location = new System.Drawing.Point(6, 33);
            this.lblUsePassword.Name = "lblUsePassword";
            this.lblUsePassword.Size = new System.Drawing.Size(100, 20);
            this.lblUsePassword.TabIndex = 8;
            this.lblUsePassword.Text = "Use Password";
            this.lblUsePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsePassword.ThemeName = "ControlDefault";
            this.lblUsePassword.ToolTipText = null;
            // 
            // tgUsePassword
            // 
            this.tgUsePassword.AllowAnimation = false;
            this.tgUsePassword.Disabled = false;
            this.tgUsePassword.Location = new System.Drawing.Point(113, 33);
            this.tgUsePassword.Name = "tgUsePassword";
            this.tgUsePassword.OffText = "NO";
            this.tgUsePassword.OnText = "YES";
            this.tgUsePassword.Size = new System.Drawing.Size(50, 20);
            this.tgUsePassword.SwitchElasticity = 0.2D;
            this.tgUsePassword.TabIndex = 1;
            this.tgUsePassword.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgUsePassword.ToolTipText = null;
            this.tgUsePassword.Value = false;
            // 
            // NewPasswordUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblUsePassword);
            this.Controls.Add(this.tgUsePassword);
            this.Controls.Add(this.imgNewPasswordMatch);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.mtLabel3);
            this.Controls.Add(this.mtLabel2);
            this.Controls.Add(this.lblUserName);
            this.Name = "NewPasswordUserControl";
            this.Size = new System.Drawing.Size(287, 124);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MtLabel mtLabel2;
        private MtLabel mtLabel3;
        private MtTextBoxControl tbPassword;
        private MtTextBoxControl tbConfirmPassword;
        private MtImageButtonField imgNewPasswordMatch;
        private MtLabel lblUserName;
        private MtTextBoxControl tbUserName;
        private MtLabel lblUsePassword;
        private MtToggle tgUsePassword;
    }
}

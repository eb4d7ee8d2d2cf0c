namespace prironor.Client.Common.UserControls.Frame
{
	partial class WelcomeCreateUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeCreateUserControl));
			this.tbDatabaseName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.btnCreate = new prironor.Shared.CustomControls.MtButton();
			this.lblCreateUsePassword = new prironor.Shared.CustomControls.MtLabel();
			this.lblCreatePassword = new prironor.Shared.CustomControls.MtLabel();
			this.tbConfirmPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tgUsePassword = new prironor.Shared.CustomControls.MtToggle();
			this.lblCreateHint = new prironor.Shared.CustomControls.MtLabelTitle();
			this.lblCreateDatabaseName = new prironor.Shared.CustomControls.MtLabel();
			this.lblCreateUserName = new prironor.Shared.CustomControls.MtLabel();
			this.tbUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.imgNewPasswordMatch = new prironor.Shared.CustomControls.MtImageButtonField();
			((System.ComponentModel.ISupportInitialize)(this.tbDatabaseName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCreate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateUsePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreatePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateDatabaseName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).BeginInit();
			this.SuspendLayout();
			// 
			// tbDatabaseName
			// 
			this.tbDatabaseName.Disabled = false;
			this.tbDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbDatabaseName.IsReadOnlyMt = false;
			this.tbDatabaseName.Location = new System.Drawing.Point(110, 57);
			this.tbDatabaseName.MaxLength = 100;
			this.tbDatabaseName.Name = "tbDatabaseName";
			this.tbDatabaseName.ShowNullText = true;
			this.tbDatabaseName.Size = new System.Drawing.Size(183, 20);
			this.tbDatabaseName.TabIndex = 0;
			this.tbDatabaseName.ToolTipText = null;
			// 
			// btnCreate
			// 
			this.btnCreate.CausesValidation = false;
			this.btnCreate.Disabled = false;
			this.btnCreate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnCreate.Hidden = false;
			this.btnCreate.Location = new System.Drawing.Point(110, 161);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnCreate.Size = new System.Drawing.Size(110, 24);
			this.btnCreate.TabIndex = 5;
			this.btnCreate.Text = "Create Database";
			this.btnCreate.ThemeName = "ControlDefault";
			this.btnCreate.ToolTipText = "";
			// 
			// lblCreateUsePassword
			// 
			this.lblCreateUsePassword.AutoSize = false;
			this.lblCreateUsePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCreateUsePassword.Location = new System.Drawing.Point(4, 109);
			this.lblCreateUsePassword.Name = "lblCreateUsePassword";
			this.lblCreateUsePassword.Size = new System.Drawing.Size(100, 20);
			this.lblCreateUsePassword.TabIndex = 59;
			this.lblCreateUsePassword.Text = "Use Password";
			this.lblCreateUsePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCreateUsePassword.ThemeName = "ControlDefault";
			this.lblCreateUsePassword.ToolTipText = null;
			// 
			// lblCreatePassword
			// 
			this.lblCreatePassword.AutoSize = false;
			this.lblCreatePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCreatePassword.Location = new System.Drawing.Point(4, 135);
			this.lblCreatePassword.Name = "lblCreatePassword";
			this.lblCreatePassword.Size = new System.Drawing.Size(100, 20);
			this.lblCreatePassword.TabIndex = 58;
			this.lblCreatePassword.Text = "Password";
			this.lblCreatePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCreatePassword.ThemeName = "ControlDefault";
			this.lblCreatePassword.ToolTipText = null;
			// 
			// tbConfirmPassword
			// 
			this.tbConfirmPassword.Disabled = false;
			this.tbConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbConfirmPassword.IsReadOnlyMt = false;
			this.tbConfirmPassword.Location = new System.Drawing.Point(299, 135);
			this.tbConfirmPassword.MaxLength = 100;
			this.tbConfirmPassword.Name = "tbConfirmPassword";
			this.tbConfirmPassword.NullText = "Confirm Password";
			this.tbConfirmPassword.PasswordChar = '*';
			this.tbConfirmPassword.ShowNullText = true;
			this.tbConfirmPassword.Size = new System.Drawing.Size(183, 20);
			this.tbConfirmPassword.TabIndex = 4;
			this.tbConfirmPassword.ToolTipText = null;
			// 
			// tbPassword
			// 
			this.tbPassword.Disabled = false;
			this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbPassword.IsReadOnlyMt = false;
			this.tbPassword.Location = new System.Drawing.Point(110, 135);
			this.tbPassword.MaxLength = 100;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.NullText = "Password";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.ShowNullText = true;
			this.tbPassword.Size = new System.Drawing.Size(183, 20);
			this.tbPassword.TabIndex = 3;
			this.tbPassword.ToolTipText = null;
			// 
			// tgUsePassword
			// 
			this.tgUsePassword.AllowAnimation = false;
			this.tgUsePassword.Disabled = false;
			this.tgUsePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgUsePassword.Location = new System.Drawing.Point(110, 109);
			this.tgUsePassword.Name = "tgUsePassword";
			this.tgUsePassword.OffText = "NO";
			this.tgUsePassword.OnText = "YES";
			this.tgUsePassword.Size = new System.Drawing.Size(50, 20);
			this.tgUsePassword.SwitchElasticity = 0.2D;
			this.tgUsePassword.TabIndex = 2;
			this.tgUsePassword.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
			this.tgUsePassword.ToolTipText = null;
			// 
			// lblCreateHint
			// 
			this.lblCreateHint.AutoSize = false;
			this.lblCreateHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCreateHint.Location = new System.Drawing.Point(3, 3);
			this.lblCreateHint.Name = "lblCreateHint";
			this.lblCreateHint.Size = new System.Drawing.Size(564, 33);
			this.lblCreateHint.TabIndex = 54;
			this.lblCreateHint.Text = resources.GetString("lblCreateHint.Text");
			this.lblCreateHint.ThemeName = "ControlDefault";
			this.lblCreateHint.ToolTipText = null;
			// 
			// lblCreateDatabaseName
			// 
			this.lblCreateDatabaseName.AutoSize = false;
			this.lblCreateDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCreateDatabaseName.Location = new System.Drawing.Point(4, 57);
			this.lblCreateDatabaseName.Name = "lblCreateDatabaseName";
			this.lblCreateDatabaseName.Size = new System.Drawing.Size(100, 20);
			this.lblCreateDatabaseName.TabIndex = 51;
			this.lblCreateDatabaseName.Text = "Database Name";
			this.lblCreateDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCreateDatabaseName.ThemeName = "ControlDefault";
			this.lblCreateDatabaseName.ToolTipText = null;
			// 
			// lblCreateUserName
			// 
			this.lblCreateUserName.AutoSize = false;
			this.lblCreateUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCreateUserName.Location = new System.Drawing.Point(4, 83);
			this.lblCreateUserName.Name = "lblCreateUserName";
			this.lblCreateUserName.Size = new System.Drawing.Size(100, 20);
			this.lblCreateUserName.TabIndex = 52;
			this.lblCreateUserName.Text = "User Name";
			this.lblCreateUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCreateUserName.ThemeName = "ControlDefault";
			this.lblCreateUserName.ToolTipText = null;
			// 
			// tbUserName
			// 
			this.tbUserName.Disabled = false;
			this.tbUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbUserName.IsReadOnlyMt = false;
			this.tbUserName.Location = new System.Drawing.Point(110, 83);
			this.tbUserName.MaxLength = 100;
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.ShowNullText = true;
			this.tbUserName.Size = new System.Drawing.Size(183, 20);
			this.tbUserName.TabIndex = 1;
			this.tbUserName.ToolTipText = null;
			// 
			// imgNewPasswordMatch
			// 
			this.imgNewPasswordMatch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgNewPasswordMatch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.imgNewPasswordMatch.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.imgNewPasswordMatch.Image = ((System.Drawing.Image)(resources.GetObject("imgNewPasswordMatch.Image")));
			this.imgNewPasswordMatch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.imgNewPasswordMatch.Location = new System.Drawing.Point(485, 133);
			this.imgNewPasswordMatch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.imgNewPasswordMatch.Name = "imgNewPasswordMatch";
			this.imgNewPasswordMatch.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.imgNewPasswordMatch.Size = new System.Drawing.Size(22, 22);
			this.imgNewPasswordMatch.TabIndex = 60;
			this.imgNewPasswordMatch.TabStop = false;
			this.imgNewPasswordMatch.Text = "mtImageButtonField1";
			this.imgNewPasswordMatch.ThemeName = "ControlDefault";
			this.imgNewPasswordMatch.ToolTipText = "";
			// 
			// WelcomeCreateUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.imgNewPasswordMatch);
			this.Controls.Add(this.tbDatabaseName);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.lblCreateUsePassword);
			this.Controls.Add(this.lblCreatePassword);
			this.Controls.Add(this.tbConfirmPassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tgUsePassword);
			this.Controls.Add(this.lblCreateHint);
			this.Controls.Add(this.lblCreateDatabaseName);
			this.Controls.Add(this.lblCreateUserName);
			this.Controls.Add(this.tbUserName);
			this.Name = "WelcomeCreateUserControl";
			this.Size = new System.Drawing.Size(578, 195);
			((System.ComponentModel.ISupportInitialize)(this.tbDatabaseName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCreate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateUsePassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreatePassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateHint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateDatabaseName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCreateUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private prironor.Shared.CustomControls.MtTextBoxControl tbDatabaseName;
		private prironor.Shared.CustomControls.MtButton btnCreate;
		private prironor.Shared.CustomControls.MtLabel lblCreateUsePassword;
		private prironor.Shared.CustomControls.MtLabel lblCreatePassword;
		private prironor.Shared.CustomControls.MtTextBoxControl tbConfirmPassword;
		private prironor.Shared.CustomControls.MtTextBoxControl tbPassword;
		private prironor.Shared.CustomControls.MtToggle tgUsePassword;
		private prironor.Shared.CustomControls.MtLabelTitle lblCreateHint;
		private prironor.Shared.CustomControls.MtLabel lblCreateDatabaseName;
		private prironor.Shared.CustomControls.MtLabel lblCreateUserName;
		private prironor.Shared.CustomControls.MtTextBoxControl tbUserName;
		private prironor.Shared.CustomControls.MtImageButtonField imgNewPasswordMatch;
	}
}

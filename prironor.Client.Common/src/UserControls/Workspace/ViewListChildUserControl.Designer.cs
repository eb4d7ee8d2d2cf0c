namespace prironor.Client.Common.UserControls.Workspace
{
	partial class ViewListChildUserControl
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
			this.lblDefaultView = new prironor.Shared.CustomControls.MtLabel();
			this.tgDefault = new prironor.Shared.CustomControls.MtToggle();
			this.tbViewName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.lblViewName = new prironor.Shared.CustomControls.MtLabel();
			this.lblActive = new prironor.Shared.CustomControls.MtLabel();
			this.tgActive = new prironor.Shared.CustomControls.MtToggle();
			this.btnColumns = new prironor.Shared.CustomControls.MtButton();
			this.btnPreview = new prironor.Shared.CustomControls.MtButton();
			this.lblQuery = new prironor.Shared.CustomControls.MtLabel();
			this.ddQueries = new prironor.Shared.CustomControls.MtComboBox();
			((System.ComponentModel.ISupportInitialize)(this.lblDefaultView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbViewName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblViewName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblQuery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddQueries)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDefaultView
			// 
			this.lblDefaultView.AutoSize = false;
			this.lblDefaultView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDefaultView.ForeColor = System.Drawing.Color.Black;
			this.lblDefaultView.Location = new System.Drawing.Point(3, 55);
			this.lblDefaultView.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblDefaultView.Name = "lblDefaultView";
			this.lblDefaultView.Size = new System.Drawing.Size(85, 20);
			this.lblDefaultView.TabIndex = 11;
			this.lblDefaultView.Text = "Default";
			this.lblDefaultView.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDefaultView.ThemeName = "ControlDefault";
			this.lblDefaultView.ToolTipText = null;
			// 
			// tgDefault
			// 
			this.tgDefault.AllowAnimation = false;
			this.tgDefault.Disabled = false;
			this.tgDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgDefault.Location = new System.Drawing.Point(94, 55);
			this.tgDefault.Name = "tgDefault";
			this.tgDefault.OffText = "NO";
			this.tgDefault.OnText = "YES";
			this.tgDefault.Size = new System.Drawing.Size(50, 20);
			this.tgDefault.SwitchElasticity = 0.2D;
			this.tgDefault.TabIndex = 2;
			this.tgDefault.ThemeName = "ControlDefault";
			this.tgDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Smart;
			this.tgDefault.ToolTipText = null;
			// 
			// tbViewName
			// 
			this.tbViewName.Disabled = false;
			this.tbViewName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbViewName.IsReadOnlyMt = false;
			this.tbViewName.Location = new System.Drawing.Point(94, 3);
			this.tbViewName.MaxLength = 100;
			this.tbViewName.Name = "tbViewName";
			this.tbViewName.ShowNullText = true;
			this.tbViewName.Size = new System.Drawing.Size(338, 20);
			this.tbViewName.TabIndex = 0;
			this.tbViewName.ThemeName = "ControlDefault";
			this.tbViewName.ToolTipText = null;
			// 
			// lblViewName
			// 
			this.lblViewName.AutoSize = false;
			this.lblViewName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblViewName.ForeColor = System.Drawing.Color.Black;
			this.lblViewName.Location = new System.Drawing.Point(3, 3);
			this.lblViewName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblViewName.Name = "lblViewName";
			this.lblViewName.Size = new System.Drawing.Size(85, 20);
			this.lblViewName.TabIndex = 10;
			this.lblViewName.Text = "View Name";
			this.lblViewName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblViewName.ThemeName = "ControlDefault";
			this.lblViewName.ToolTipText = null;
			// 
			// lblActive
			// 
			this.lblActive.AutoSize = false;
			this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblActive.ForeColor = System.Drawing.Color.Black;
			this.lblActive.Location = new System.Drawing.Point(3, 29);
			this.lblActive.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblActive.Name = "lblActive";
			this.lblActive.Size = new System.Drawing.Size(85, 20);
			this.lblActive.TabIndex = 13;
			this.lblActive.Text = "Active";
			this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblActive.ThemeName = "ControlDefault";
			this.lblActive.ToolTipText = null;
			// 
			// tgActive
			// 
			this.tgActive.AllowAnimation = false;
			this.tgActive.Disabled = false;
			this.tgActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgActive.Location = new System.Drawing.Point(94, 29);
			this.tgActive.Name = "tgActive";
			this.tgActive.OffText = "NO";
			this.tgActive.OnText = "YES";
			this.tgActive.Size = new System.Drawing.Size(50, 20);
			this.tgActive.SwitchElasticity = 0.2D;
			this.tgActive.TabIndex = 1;
			this.tgActive.ThemeName = "ControlDefault";
			this.tgActive.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Smart;
			this.tgActive.ToolTipText = null;
			// 
			// btnColumns
			// 
			this.btnColumns.CausesValidation = false;
			this.btnColumns.Disabled = false;
			this.btnColumns.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnColumns.Hidden = false;
			this.btnColumns.Location = new System.Drawing.Point(322, 47);
			this.btnColumns.Name = "btnColumns";
			this.btnColumns.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnColumns.Size = new System.Drawing.Size(110, 24);
			this.btnColumns.TabIndex = 4;
			this.btnColumns.Text = "Columns...";
			this.btnColumns.ThemeName = "ControlDefault";
			this.btnColumns.ToolTipText = "";
			// 
			// btnPreview
			// 
			this.btnPreview.CausesValidation = false;
			this.btnPreview.Disabled = false;
			this.btnPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnPreview.Hidden = false;
			this.btnPreview.Location = new System.Drawing.Point(322, 77);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnPreview.Size = new System.Drawing.Size(110, 24);
			this.btnPreview.TabIndex = 5;
			this.btnPreview.Text = "Preview...";
			this.btnPreview.ThemeName = "ControlDefault";
			this.btnPreview.ToolTipText = "Preview the layout and adjust column widths.";
			// 
			// lblQuery
			// 
			this.lblQuery.AutoSize = false;
			this.lblQuery.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblQuery.ForeColor = System.Drawing.Color.Black;
			this.lblQuery.Location = new System.Drawing.Point(3, 81);
			this.lblQuery.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(85, 20);
			this.lblQuery.TabIndex = 14;
			this.lblQuery.Text = "Auto Query";
			this.lblQuery.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblQuery.ThemeName = "ControlDefault";
			this.lblQuery.ToolTipText = null;
			// 
			// ddQueries
			// 
			this.ddQueries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddQueries.AutoSelectDefaultWhenCleared = true;
			this.ddQueries.AutoSize = false;
			this.ddQueries.DefaultItemsCountInDropDown = 20;
			this.ddQueries.Disabled = false;
			this.ddQueries.DropDownAnimationEnabled = true;
			this.ddQueries.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddQueries.Location = new System.Drawing.Point(94, 81);
			this.ddQueries.MaxDropDownItems = 20;
			this.ddQueries.Name = "ddQueries";
			this.ddQueries.Size = new System.Drawing.Size(210, 20);
			this.ddQueries.TabIndex = 3;
			this.ddQueries.ThemeName = "ControlDefault";
			this.ddQueries.ToolTipText = null;
			// 
			// ViewListChildUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ddQueries);
			this.Controls.Add(this.lblQuery);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnColumns);
			this.Controls.Add(this.lblActive);
			this.Controls.Add(this.tgActive);
			this.Controls.Add(this.lblDefaultView);
			this.Controls.Add(this.tgDefault);
			this.Controls.Add(this.tbViewName);
			this.Controls.Add(this.lblViewName);
			this.Name = "ViewListChildUserControl";
			this.Size = new System.Drawing.Size(435, 111);
			((System.ComponentModel.ISupportInitialize)(this.lblDefaultView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbViewName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblViewName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblQuery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddQueries)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Shared.CustomControls.MtLabel lblDefaultView;
		private Shared.CustomControls.MtToggle tgDefault;
		private Shared.CustomControls.MtTextBoxControl tbViewName;
		private Shared.CustomControls.MtLabel lblViewName;
		private Shared.CustomControls.MtLabel lblActive;
		private Shared.CustomControls.MtToggle tgActive;
		private Shared.CustomControls.MtButton btnColumns;
		private Shared.CustomControls.MtButton btnPreview;
		private Shared.CustomControls.MtLabel lblQuery;
		private Shared.CustomControls.MtComboBox ddQueries;
	}
}

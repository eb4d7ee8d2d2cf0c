using System.ComponentModel;
using System.Windows.Forms;

namespace prironor.DatabaseToolkit.UserControls
{
	partial class RunScriptUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunScriptUserControl));
			this.lblScriptKey = new prironor.Shared.CustomControls.MtLabel();
			this.tbScriptKey = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.lblFile = new prironor.Shared.CustomControls.MtLabel();
			this.tbFile = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.btnBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
			((System.ComponentModel.ISupportInitialize)(this.lblScriptKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbScriptKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
			this.SuspendLayout();
			// 
			// lblScriptKey
			// 
			this.lblScriptKey.AutoSize = false;
			this.lblScriptKey.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblScriptKey.Location = new System.Drawing.Point(10, 3);
			this.lblScriptKey.Name = "lblScriptKey";
			this.lblScriptKey.Size = new System.Drawing.Size(38, 20);
			this.lblScriptKey.TabIndex = 0;
			this.lblScriptKey.Text = "Key";
			this.lblScriptKey.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			((Telerik.WinControls.RadControl)(this.lblScriptKey)).ThemeName = "ControlDefault";
			this.lblScriptKey.ToolTipText = null;
			// 
			// tbScriptKey
			// 
			this.tbScriptKey.Disabled = false;
			this.tbScriptKey.IsReadOnlyMt = false;
			this.tbScriptKey.Location = new System.Drawing.Point(54, 3);
			this.tbScriptKey.MaxLength = 100;
			this.tbScriptKey.Name = "tbScriptKey";
			this.tbScriptKey.ShowNullText = true;
			this.tbScriptKey.Size = new System.Drawing.Size(329, 20);
			this.tbScriptKey.TabIndex = 1;
			this.tbScriptKey.ToolTipText = null;
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = false;
			this.lblFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblFile.Location = new System.Drawing.Point(10, 29);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(38, 20);
			this.lblFile.TabIndex = 2;
			this.lblFile.Text = "File";
			this.lblFile.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			((Telerik.WinControls.RadControl)(this.lblFile)).ThemeName = "ControlDefault";
			this.lblFile.ToolTipText = null;
			// 
			// tbFile
			// 
			this.tbFile.BackColor = System.Drawing.SystemColors.Info;
			this.tbFile.Disabled = false;
			this.tbFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tbFile.IsReadOnly = true;
			this.tbFile.IsReadOnlyMt = true;
			this.tbFile.Location = new System.Drawing.Point(54, 29);
			this.tbFile.MaxLength = 100;
			this.tbFile.Name = "tbFile";
			this.tbFile.ShowNullText = true;
			this.tbFile.Size = new System.Drawing.Size(299, 20);
			this.tbFile.TabIndex = 3;
			this.tbFile.TabStop = false;
			this.tbFile.ToolTipText = null;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
			this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
			this.btnBrowse.Location = new System.Drawing.Point(356, 27);
			this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnBrowse.Size = new System.Drawing.Size(22, 22);
			this.btnBrowse.TabIndex = 0;
			this.btnBrowse.Text = "mtImageButtonField1";
			((Telerik.WinControls.RadControl)(this.btnBrowse)).ThemeName = "ControlDefault";
			this.btnBrowse.ToolTipText = "";
			// 
			// RunScriptUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.tbFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.tbScriptKey);
			this.Controls.Add(this.lblScriptKey);
			this.Name = "RunScriptUserControl";
			this.Size = new System.Drawing.Size(400, 59);
			((System.ComponentModel.ISupportInitialize)(this.lblScriptKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbScriptKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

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

		private Shared.CustomControls.MtLabel lblScriptKey;
		private Shared.CustomControls.MtTextBoxControl tbScriptKey;
		private Shared.CustomControls.MtLabel lblFile;
		private Shared.CustomControls.MtTextBoxControl tbFile;
		private Shared.CustomControls.MtImageButtonField btnBrowse;
	}
}

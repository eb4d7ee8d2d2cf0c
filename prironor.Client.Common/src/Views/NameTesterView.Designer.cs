namespace prironor.Client.Common.Views

{
    using prironor.Shared.CustomControls;

    partial class NameTesterView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbNamePrefix = new MtTextBoxControl();
            this.tbFirstName = new MtTextBoxControl();
            this.tbMiddleName = new MtTextBoxControl();
            this.tbLastName = new MtTextBoxControl();
            this.tbNameSuffix = new MtTextBoxControl();
            this.tbCompanyName = new MtTextBoxControl();
            this.mtLabel1 = new MtLabel();
            this.mtLabel2 = new MtLabel();
            this.mtLabel3 = new MtLabel();
            this.mtLabel4 = new MtLabel();
            this.mtLabel5 = new MtLabel();
            this.mtLabel6 = new MtLabel();
            this.tbResults = new MtTextBoxControl();
            this.btnGenerate = new MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbNamePrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNameSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNamePrefix
            // 
            this.tbNamePrefix.IsReadOnlyMt = false;
            this.tbNamePrefix.Location = new System.Drawing.Point(114, 12);
            this.tbNamePrefix.MaxLength = 100;
            this.tbNamePrefix.Name = "tbNamePrefix";
            this.tbNamePrefix.ShowNullText = true;
            this.tbNamePrefix.Size = new System.Drawing.Size(125, 20);
            this.tbNamePrefix.TabIndex = 0;
            this.tbNamePrefix.Text = "Mr";
            this.tbNamePrefix.ToolTipText = null;
            // 
            // tbFirstName
            // 
            this.tbFirstName.IsReadOnlyMt = false;
            this.tbFirstName.Location = new System.Drawing.Point(114, 38);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(125, 20);
            this.tbFirstName.TabIndex = 1;
            this.tbFirstName.Text = "John";
            this.tbFirstName.ToolTipText = null;
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.IsReadOnlyMt = false;
            this.tbMiddleName.Location = new System.Drawing.Point(114, 64);
            this.tbMiddleName.MaxLength = 100;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.ShowNullText = true;
            this.tbMiddleName.Size = new System.Drawing.Size(125, 20);
            this.tbMiddleName.TabIndex = 2;
            this.tbMiddleName.Text = "Q";
            this.tbMiddleName.ToolTipText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(114, 90);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(125, 20);
            this.tbLastName.TabIndex = 3;
            this.tbLastName.Text = "Public";
            this.tbLastName.ToolTipText = null;
            // 
            // tbNameSuffix
            // 
            this.tbNameSuffix.IsReadOnlyMt = false;
            this.tbNameSuffix.Location = new System.Drawing.Point(114, 116);
            this.tbNameSuffix.MaxLength = 100;
            this.tbNameSuffix.Name = "tbNameSuffix";
            this.tbNameSuffix.ShowNullText = true;
            this.tbNameSuffix.Size = new System.Drawing.Size(125, 20);
            this.tbNameSuffix.TabIndex = 4;
            this.tbNameSuffix.Text = "Sr";
            this.tbNameSuffix.ToolTipText = null;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.IsReadOnlyMt = false;
            this.tbCompanyName.Location = new System.Drawing.Point(114, 142);
            this.tbCompanyName.MaxLength = 100;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.ShowNullText = true;
            this.tbCompanyName.Size = new System.Drawing.Size(125, 20);
            this.tbCompanyName.TabIndex = 5;
            this.tbCompanyName.Text = "My Company";
            this.tbCompanyName.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Location = new System.Drawing.Point(19, 12);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(89, 20);
            this.mtLabel1.TabIndex = 6;
            this.mtLabel1.Text = "Prefix";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel1)).ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.Location = new System.Drawing.Point(19, 38);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new System.Drawing.Size(89, 20);
            this.mtLabel2.TabIndex = 7;
            this.mtLabel2.Text = "First Name";
            this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel2)).ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // mtLabel3
            // 
            this.mtLabel3.AutoSize = false;
            this.mtLabel3.Location = new System.Drawing.Point(19, 64);
            this.mtLabel3.Name = "mtLabel3";
            this.mtLabel3.Size = new System.Drawing.Size(89, 20);
            this.mtLabel3.TabIndex = 8;
            this.mtLabel3.Text = "Middle Name";
            this.mtLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel3)).ThemeName = "ControlDefault";
            this.mtLabel3.ToolTipText = null;
            // 
            // mtLabel4
            // 
            this.mtLabel4.AutoSize = false;
            this.mtLabel4.Location = new System.Drawing.Point(19, 90);
            this.mtLabel4.Name = "mtLabel4";
            this.mtLabel4.Size = new System.Drawing.Size(89, 20);
            this.mtLabel4.TabIndex = 8;
            this.mtLabel4.Text = "Last Name";
            this.mtLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel4)).ThemeName = "ControlDefault";
            this.mtLabel4.ToolTipText = null;
            // 
            // mtLabel5
            // 
            this.mtLabel5.AutoSize = false;
            this.mtLabel5.Location = new System.Drawing.Point(19, 116);
            this.mtLabel5.Name = "mtLabel5";
            this.mtLabel5.Size = new System.Drawing.Size(89, 20);
            this.mtLabel5.TabIndex = 8;
            this.mtLabel5.Text = "Suffix";
            this.mtLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel5)).ThemeName = "ControlDefault";
            this.mtLabel5.ToolTipText = null;
            // 
            // mtLabel6
            // 
            this.mtLabel6.AutoSize = false;
            this.mtLabel6.Location = new System.Drawing.Point(19, 142);
            this.mtLabel6.Name = "mtLabel6";
            this.mtLabel6.Size = new System.Drawing.Size(89, 20);
            this.mtLabel6.TabIndex = 8;
            this.mtLabel6.Text = "Company Name";
            this.mtLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.mtLabel6)).ThemeName = "ControlDefault";
            this.mtLabel6.ToolTipText = null;
            // 
            // tbResults
            // 
            this.tbResults.BackColor = System.Drawing.SystemColors.Info;
            this.tbResults.IsReadOnly = true;
            this.tbResults.IsReadOnlyMt = true;
            this.tbResults.Location = new System.Drawing.Point(276, 12);
            this.tbResults.MaxLength = 100;
            this.tbResults.Multiline = true;
            this.tbResults.Name = "tbResults";
            this.tbResults.ShowNullText = true;
            this.tbResults.Size = new System.Drawing.Size(538, 253);
            this.tbResults.TabIndex = 9;
            this.tbResults.ToolTipText = null;
            // 
            // btnGenerate
            // 
            this.btnGenerate.CausesValidation = false;
            this.btnGenerate.Location = new System.Drawing.Point(114, 182);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnGenerate.Size = new System.Drawing.Size(110, 24);
            this.btnGenerate.TabIndex = 10;
            this.btnGenerate.Text = "Generate";
            ((Telerik.WinControls.RadControl)(this.btnGenerate)).ThemeName = "ControlDefault";
            this.btnGenerate.ToolTipText = "";
            // 
            // NameTesterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(826, 287);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.tbResults);
            this.Controls.Add(this.mtLabel6);
            this.Controls.Add(this.mtLabel5);
            this.Controls.Add(this.mtLabel4);
            this.Controls.Add(this.mtLabel3);
            this.Controls.Add(this.mtLabel2);
            this.Controls.Add(this.mtLabel1);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.tbNameSuffix);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbMiddleName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.tbNamePrefix);
            this.Name = "NameTesterView";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "NameTesterView";
            ((System.ComponentModel.ISupportInitialize)(this.tbNamePrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNameSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtTextBoxControl tbNamePrefix;
        private MtTextBoxControl tbFirstName;
        private MtTextBoxControl tbMiddleName;
        private MtTextBoxControl tbLastName;
        private MtTextBoxControl tbNameSuffix;
        private MtTextBoxControl tbCompanyName;
        private MtLabel mtLabel1;
        private MtLabel mtLabel2;
        private MtLabel mtLabel3;
        private MtLabel mtLabel4;
        private MtLabel mtLabel5;
        private MtLabel mtLabel6;
        private MtTextBoxControl tbResults;
        private MtButton btnGenerate;
    }
}

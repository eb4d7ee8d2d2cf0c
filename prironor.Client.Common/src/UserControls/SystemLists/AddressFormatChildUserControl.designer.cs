namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class AddressFormatChildUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;

        private Shared.CustomControls.MtLabel lblName;
        private Shared.CustomControls.MtTextBoxControl tbName;
        private Shared.CustomControls.MtToggle tgIsDefault;
        private Shared.CustomControls.MtLabel lblDefault;
        private Shared.CustomControls.MtTextBoxControl tbLine1;
        private Shared.CustomControls.MtTextBoxControl tbLine2;
        private Shared.CustomControls.MtTextBoxControl tbLine3;
        private Shared.CustomControls.MtTextBoxControl tbLine4;
        private Shared.CustomControls.MtTextBoxControl tbLine5;
        private Shared.CustomControls.MtLabel lblLine1;
        private Shared.CustomControls.MtLabel lblLine2;
        private Shared.CustomControls.MtLabel lblLine3;
        private Shared.CustomControls.MtLabel lblLinel4;
        private Shared.CustomControls.MtLabel lblLine5;
        private Shared.CustomControls.MtTextBoxControl tbSampleAddress;
        private Shared.CustomControls.MtLabelTitle lblSample;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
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
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            lblName = new Shared.CustomControls.MtLabel();
            tbName = new Shared.CustomControls.MtTextBoxControl();
            tgIsDefault = new Shared.CustomControls.MtToggle();
            lblDefault = new Shared.CustomControls.MtLabel();
            tbLine1 = new Shared.CustomControls.MtTextBoxControl();
            tbLine2 = new Shared.CustomControls.MtTextBoxControl();
            tbLine3 = new Shared.CustomControls.MtTextBoxControl();
            tbLine4 = new Shared.CustomControls.MtTextBoxControl();
            tbLine5 = new Shared.CustomControls.MtTextBoxControl();
            lblLine1 = new Shared.CustomControls.MtLabel();
            lblLine2 = new Shared.CustomControls.MtLabel();
            lblLine3 = new Shared.CustomControls.MtLabel();
            lblLinel4 = new Shared.CustomControls.MtLabel();
            lblLine5 = new Shared.CustomControls.MtLabel();
            tbSampleAddress = new Shared.CustomControls.MtTextBoxControl();
            lblSample = new Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)lblName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tgIsDefault).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblDefault).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLine1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLine2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLine3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLine4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLine5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLine1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLine2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLine3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLinel4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLine5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbSampleAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblSample).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = false;
            lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblName.ForeColor = System.Drawing.Color.Black;
            lblName.Location = new System.Drawing.Point(6, 3);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(65, 20);
            lblName.TabIndex = 179;
            lblName.Text = "Name";
            lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblName.ThemeName = "ControlDefault";
            lblName.ToolTipText = null;
            // 
            // tbName
            // 
            tbName.Disabled = false;
            tbName.IsReadOnlyMt = false;
            tbName.Location = new System.Drawing.Point(77, 3);
            tbName.MaxLength = 100;
            tbName.Name = "tbName";
            tbName.ShowNullText = true;
            tbName.Size = new System.Drawing.Size(212, 20);
            tbName.TabIndex = 0;
            tbName.ThemeName = "ControlDefault";
            tbName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            tgIsDefault.AllowAnimation = false;
            tgIsDefault.Disabled = false;
            tgIsDefault.Location = new System.Drawing.Point(77, 159);
            tgIsDefault.Name = "tgIsDefault";
            tgIsDefault.OffText = "NO";
            tgIsDefault.OnText = "YES";
            tgIsDefault.Size = new System.Drawing.Size(50, 20);
            tgIsDefault.SwitchElasticity = 0.2D;
            tgIsDefault.TabIndex = 6;
            tgIsDefault.ThemeName = "ControlDefault";
            tgIsDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            lblDefault.AutoSize = false;
            lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDefault.ForeColor = System.Drawing.Color.Black;
            lblDefault.Location = new System.Drawing.Point(8, 159);
            lblDefault.Name = "lblDefault";
            lblDefault.Size = new System.Drawing.Size(63, 20);
            lblDefault.TabIndex = 183;
            lblDefault.Text = "Default";
            lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblDefault.ThemeName = "ControlDefault";
            lblDefault.ToolTipText = null;
            // 
            // tbLine1
            // 
            tbLine1.Disabled = false;
            tbLine1.IsReadOnlyMt = false;
            tbLine1.Location = new System.Drawing.Point(77, 29);
            tbLine1.MaxLength = 100;
            tbLine1.Name = "tbLine1";
            tbLine1.ShowNullText = true;
            tbLine1.Size = new System.Drawing.Size(212, 20);
            tbLine1.TabIndex = 1;
            tbLine1.ThemeName = "ControlDefault";
            tbLine1.ToolTipText = null;
            // 
            // tbLine2
            // 
            tbLine2.Disabled = false;
            tbLine2.IsReadOnlyMt = false;
            tbLine2.Location = new System.Drawing.Point(77, 55);
            tbLine2.MaxLength = 100;
            tbLine2.Name = "tbLine2";
            tbLine2.ShowNullText = true;
            tbLine2.Size = new System.Drawing.Size(212, 20);
            tbLine2.TabIndex = 2;
            tbLine2.ThemeName = "ControlDefault";
            tbLine2.ToolTipText = null;
            // 
            // tbLine3
            // 
            tbLine3.Disabled = false;
            tbLine3.IsReadOnlyMt = false;
            tbLine3.Location = new System.Drawing.Point(77, 81);
            tbLine3.MaxLength = 100;
            tbLine3.Name = "tbLine3";
            tbLine3.ShowNullText = true;
            tbLine3.Size = new System.Drawing.Size(212, 20);
            tbLine3.TabIndex = 3;
            tbLine3.ThemeName = "ControlDefault";
            tbLine3.ToolTipText = null;
            // 
            // tbLine4
            // 
            tbLine4.Disabled = false;
            tbLine4.IsReadOnlyMt = false;
            tbLine4.Location = new System.Drawing.Point(77, 107);
            tbLine4.MaxLength = 100;
            tbLine4.Name = "tbLine4";
            tbLine4.ShowNullText = true;
            tbLine4.Size = new System.Drawing.Size(212, 20);
            tbLine4.TabIndex = 4;
            tbLine4.ThemeName = "ControlDefault";
            tbLine4.ToolTipText = null;
            // 
            // tbLine5
            // 
            tbLine5.Disabled = false;
            tbLine5.IsReadOnlyMt = false;
            tbLine5.Location = new System.Drawing.Point(77, 133);
            tbLine5.MaxLength = 100;
            tbLine5.Name = "tbLine5";
            tbLine5.ShowNullText = true;
            tbLine5.Size = new System.Drawing.Size(212, 20);
            tbLine5.TabIndex = 5;
            tbLine5.ThemeName = "ControlDefault";
            tbLine5.ToolTipText = null;
            // 
            // lblLine1
            // 
            lblLine1.AutoSize = false;
            lblLine1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLine1.ForeColor = System.Drawing.Color.Black;
            lblLine1.Location = new System.Drawing.Point(6, 29);
            lblLine1.Name = "lblLine1";
            lblLine1.Size = new System.Drawing.Size(65, 20);
            lblLine1.TabIndex = 189;
            lblLine1.Text = "Line 1";
            lblLine1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLine1.ThemeName = "ControlDefault";
            lblLine1.ToolTipText = null;
            // 
            // lblLine2
            // 
            lblLine2.AutoSize = false;
            lblLine2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLine2.ForeColor = System.Drawing.Color.Black;
            lblLine2.Location = new System.Drawing.Point(6, 55);
            lblLine2.Name = "lblLine2";
            lblLine2.Size = new System.Drawing.Size(65, 20);
            lblLine2.TabIndex = 190;
            lblLine2.Text = "Line 2";
            lblLine2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLine2.ThemeName = "ControlDefault";
            lblLine2.ToolTipText = null;
            // 
            // lblLine3
            // 
            lblLine3.AutoSize = false;
            lblLine3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLine3.ForeColor = System.Drawing.Color.Black;
            lblLine3.Location = new System.Drawing.Point(6, 81);
            lblLine3.Name = "lblLine3";
            lblLine3.Size = new System.Drawing.Size(65, 20);
            lblLine3.TabIndex = 191;
            lblLine3.Text = "Line 3";
            lblLine3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLine3.ThemeName = "ControlDefault";
            lblLine3.ToolTipText = null;
            // 
            // lblLinel4
            // 
            lblLinel4.AutoSize = false;
            lblLinel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLinel4.ForeColor = System.Drawing.Color.Black;
            lblLinel4.Location = new System.Drawing.Point(6, 107);
            lblLinel4.Name = "lblLinel4";
            lblLinel4.Size = new System.Drawing.Size(65, 20);
            lblLinel4.TabIndex = 190;
            lblLinel4.Text = "Line 4";
            lblLinel4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLinel4.ThemeName = "ControlDefault";
            lblLinel4.ToolTipText = null;
            // 
            // lblLine5
            // 
            lblLine5.AutoSize = false;
            lblLine5.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLine5.ForeColor = System.Drawing.Color.Black;
            lblLine5.Location = new System.Drawing.Point(6, 133);
            lblLine5.Name = "lblLine5";
            lblLine5.Size = new System.Drawing.Size(65, 20);
            lblLine5.TabIndex = 190;
            lblLine5.Text = "Line 5";
            lblLine5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLine5.ThemeName = "ControlDefault";
            lblLine5.ToolTipText = null;
            // 
            // tbSampleAddress
            // 
            tbSampleAddress.BackColor = System.Drawing.SystemColors.Info;
            tbSampleAddress.Disabled = false;
            tbSampleAddress.IsReadOnly = true;
            tbSampleAddress.IsReadOnlyMt = true;
            tbSampleAddress.Location = new System.Drawing.Point(343, 41);
            tbSampleAddress.MaxLength = 100;
            tbSampleAddress.Multiline = true;
            tbSampleAddress.Name = "tbSampleAddress";
            tbSampleAddress.ShowNullText = true;
            tbSampleAddress.Size = new System.Drawing.Size(281, 99);
            tbSampleAddress.TabIndex = 192;
            tbSampleAddress.ToolTipText = null;
            // 
            // lblSample
            // 
            lblSample.AutoSize = false;
            lblSample.Location = new System.Drawing.Point(343, 17);
            lblSample.Name = "lblSample";
            lblSample.Size = new System.Drawing.Size(100, 18);
            lblSample.TabIndex = 193;
            lblSample.Text = "Sample Address";
            lblSample.ThemeName = "ControlDefault";
            lblSample.ToolTipText = null;
            // 
            // AddressFormatChildUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblSample);
            Controls.Add(tbSampleAddress);
            Controls.Add(lblLine5);
            Controls.Add(lblLinel4);
            Controls.Add(lblLine3);
            Controls.Add(lblLine2);
            Controls.Add(lblLine1);
            Controls.Add(tbLine5);
            Controls.Add(tbLine4);
            Controls.Add(tbLine3);
            Controls.Add(tbLine2);
            Controls.Add(tbLine1);
            Controls.Add(lblDefault);
            Controls.Add(tgIsDefault);
            Controls.Add(lblName);
            Controls.Add(tbName);
            Name = "AddressFormatChildUserControl";
            Size = new System.Drawing.Size(648, 186);
            ((System.ComponentModel.ISupportInitialize)lblName).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbName).EndInit();
            ((System.ComponentModel.ISupportInitialize)tgIsDefault).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblDefault).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLine1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLine2).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLine3).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLine4).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLine5).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLine1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLine2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLine3).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLinel4).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLine5).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbSampleAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblSample).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

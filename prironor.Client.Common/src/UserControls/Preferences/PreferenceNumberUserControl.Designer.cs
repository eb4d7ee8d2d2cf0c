namespace prironor.Client.Common.UserControls.Preferences {
    partial class PreferenceNumberUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.scNumber = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblRange = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.scNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange)).BeginInit();
            this.SuspendLayout();
            // 
            // scNumber
            // 
            this.scNumber.AutoSize = false;
            this.scNumber.Location = new System.Drawing.Point(3, 3);
            this.scNumber.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scNumber.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.scNumber.Name = "scNumber";
            this.scNumber.Size = new System.Drawing.Size(71, 20);
            this.scNumber.TabIndex = 2;
            this.scNumber.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scNumber.ToolTipText = null;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = false;
            this.lblRange.Location = new System.Drawing.Point(3, 29);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(295, 18);
            this.lblRange.TabIndex = 5;
            this.lblRange.Text = "Range Allowed:";
            this.lblRange.ThemeName = "ControlDefault";
            this.lblRange.ToolTipText = null;
            // 
            // PreferenceNumberUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.scNumber);
            this.Name = "PreferenceNumberUserControl";
            this.Size = new System.Drawing.Size(301, 53);
            ((System.ComponentModel.ISupportInitialize)(this.scNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtSpinControl scNumber;
        private prironor.Shared.CustomControls.MtLabelTitle lblRange;
    }
}

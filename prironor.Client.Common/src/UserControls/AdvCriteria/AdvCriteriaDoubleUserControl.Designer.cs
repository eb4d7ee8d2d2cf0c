namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaDoubleUserControl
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

        private void InitializeComponent()
        {
            this.scDouble = new prironor.Shared.CustomControls.MtSpinControl();
            ((System.ComponentModel.ISupportInitialize)(this.scDouble)).BeginInit();
            this.SuspendLayout();
            // 
            // scDouble
            // 
            this.scDouble.AutoSize = false;
            this.scDouble.Disabled = false;
            this.scDouble.EnableNullValueInput = true;
            this.scDouble.Location = new System.Drawing.Point(0, 2);
            this.scDouble.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.scDouble.Minimum = new decimal(new int[] { 999999, 0, 0, -2147483648 });
            this.scDouble.Name = "scDouble";
            this.scDouble.ShowUpDownButtons = false;
            this.scDouble.Size = new System.Drawing.Size(139, 20);
            this.scDouble.TabIndex = 0;
            this.scDouble.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scDouble.ToolTipText = null;
            // 
            // AdvCriteriaDoubleUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.scDouble);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdvCriteriaDoubleUserControl";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Size = new System.Drawing.Size(171, 25);
            ((System.ComponentModel.ISupportInitialize)(this.scDouble)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtSpinControl scDouble;
    }
}

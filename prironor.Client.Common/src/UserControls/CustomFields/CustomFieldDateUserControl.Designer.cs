namespace prironor.Client.Common.UserControls.CustomFields
{
    partial class CustomFieldDateUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtDate = new prironor.Shared.CustomControls.MtDateBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate)).BeginInit();
            this.SuspendLayout();
            // 
            // dtDate
            // 
            this.dtDate.AutoSize = false;
            this.dtDate.Disabled = false;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDate.Location = new System.Drawing.Point(0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(95, 22);
            this.dtDate.TabIndex = 4;
            this.dtDate.TabStop = false;
            this.dtDate.ThemeName = "ControlDefault";
            this.dtDate.ToolTipText = null;
            this.dtDate.Value = new System.DateTime(((long)(0)));
            // 
            // CustomFieldDateUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dtDate);
            this.Name = "CustomFieldDateUserControl";
            this.Size = new System.Drawing.Size(119, 23);
            ((System.ComponentModel.ISupportInitialize)(this.dtDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtDateBox dtDate;
    }
}

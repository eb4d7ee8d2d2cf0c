namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaTimeUserControl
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
            this.dtTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.SuspendLayout();
            // 
            // dtTime
            // 
            this.dtTime.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtTime.EnableNullValueInput = false;
            this.dtTime.Location = new System.Drawing.Point(0, 0);
            this.dtTime.Mask = "hh:mm tt";
            this.dtTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtTime.Multiline = false;
            this.dtTime.Name = "dtTime";
            this.dtTime.NullText = "00:00";
            this.dtTime.PasswordChar = '\0';
            this.dtTime.PromptChar = '_';
            this.dtTime.SelectionLength = 2;
            this.dtTime.SelectedText = "04";
            this.dtTime.SelectionStart = 0;
            this.dtTime.Size = new System.Drawing.Size(71, 22);
            this.dtTime.TabIndex = 0;
            this.dtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtTime.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtTime.Text = "04:08 PM";
            this.dtTime.ThemeName = "ControlDefault";
            // 
            // DataEntryTimeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dtTime);
            this.Name = "DataEntryTimeUserControl";
            this.Size = new System.Drawing.Size(112, 24);
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtMaskedTimeBox dtTime;
    }
}

using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.CustomFields
{
    partial class CustomFieldDropDownEditUserControl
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
            this.ddDropdown = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.SuspendLayout();
            // 
            // ddDropdown
            // 
            this.ddDropdown.DataSource = null;
            this.ddDropdown.DisplayMember = "";
            this.ddDropdown.Location = new System.Drawing.Point(0, 0);
            this.ddDropdown.Name = "ddDropdown";
            this.ddDropdown.NullText = "";
            this.ddDropdown.SelectedValue = null;
            this.ddDropdown.SelectedItem = null;
            this.ddDropdown.Size = new System.Drawing.Size(193, 20);
            this.ddDropdown.TabIndex = 6;
            this.ddDropdown.Text = "";
            this.ddDropdown.ThemeName = "ControlDefault";
            // 
            // CustomFieldDropDownEditUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddDropdown);
            this.Name = "CustomFieldDropDownEditUserControl";
            this.Size = new System.Drawing.Size(229, 21);
            this.ResumeLayout(false);

        }

        #endregion

        private MtComboBoxEdit ddDropdown;
    }
}

namespace prironor.Client.Common.UserControls.Workspace
{
    partial class ToggleFlagUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtComboBox ddFlag;
        private Shared.CustomControls.MtLabel lblFlag;
        private Shared.CustomControls.MtLabelTitle lblHelp;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToggleFlagUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ddFlag = new prironor.Shared.CustomControls.MtComboBox();
            this.lblFlag = new prironor.Shared.CustomControls.MtLabel();
            this.lblHelp = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.ddFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // ddFlag
            // 
            this.ddFlag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFlag.AutoSize = false;
            this.ddFlag.DefaultItemsCountInDropDown = ((byte)(20));
            this.ddFlag.Location = new System.Drawing.Point(110, 98);
            this.ddFlag.MaxDropDownItems = 20;
            this.ddFlag.Name = "ddFlag";
            this.ddFlag.Size = new System.Drawing.Size(197, 20);
            this.ddFlag.TabIndex = 1;
            this.ddFlag.ThemeName = "ControlDefault";
            this.ddFlag.ToolTipText = null;
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = false;
            this.lblFlag.Location = new System.Drawing.Point(4, 96);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(100, 20);
            this.lblFlag.TabIndex = 13;
            this.lblFlag.Text = "Setting to Toggle";
            ((Telerik.WinControls.UI.RadLabel)(this.lblFlag)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFlag.ThemeName = "ControlDefault";
            this.lblFlag.ToolTipText = null;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.ForeColor = System.Drawing.Color.Navy;
            ((Telerik.WinControls.UI.RadLabel)(this.lblHelp)).ImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblHelp.Location = new System.Drawing.Point(4, 4);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(303, 76);
            this.lblHelp.TabIndex = 14;
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            this.lblHelp.ThemeName = "ControlDefault";
            this.lblHelp.ToolTipText = null;
            // 
            // ToggleFlagUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.ddFlag);
            this.Name = "ToggleFlagUserControl";
            this.Size = new System.Drawing.Size(313, 136);
            ((System.ComponentModel.ISupportInitialize)(this.ddFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

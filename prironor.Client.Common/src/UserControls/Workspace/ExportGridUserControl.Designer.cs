namespace prironor.Client.Common.UserControls.Workspace
{
    partial class ExportGridUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblExportRows;
        private Shared.CustomControls.MtLabel lblFormat;
        private Shared.CustomControls.MtComboBox ddExportRows;
        private Shared.CustomControls.MtComboBox ddFormat;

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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblExportRows = new prironor.Shared.CustomControls.MtLabel();
            this.lblFormat = new prironor.Shared.CustomControls.MtLabel();
            this.ddExportRows = new prironor.Shared.CustomControls.MtComboBox();
            this.ddFormat = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblExportRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddExportRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExportRows
            // 
            this.lblExportRows.AutoSize = false;
            this.lblExportRows.Location = new System.Drawing.Point(6, 4);
            this.lblExportRows.Name = "lblExportRows";
            this.lblExportRows.Size = new System.Drawing.Size(60, 20);
            this.lblExportRows.TabIndex = 0;
            this.lblExportRows.Text = "Export";
            ((Telerik.WinControls.UI.RadLabel)(this.lblExportRows)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExportRows.ThemeName = "ControlDefault";
            this.lblExportRows.ToolTipText = null;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = false;
            this.lblFormat.Location = new System.Drawing.Point(6, 31);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(60, 20);
            this.lblFormat.TabIndex = 1;
            this.lblFormat.Text = "Format";
            ((Telerik.WinControls.UI.RadLabel)(this.lblFormat)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFormat.ThemeName = "ControlDefault";
            this.lblFormat.ToolTipText = null;
            // 
            // ddExportRows
            // 
            this.ddExportRows.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddExportRows.AutoSize = false;
            this.ddExportRows.DefaultItemsCountInDropDown = ((byte)(20));
            this.ddExportRows.Location = new System.Drawing.Point(72, 3);
            this.ddExportRows.MaxDropDownItems = 20;
            this.ddExportRows.Name = "ddExportRows";
            this.ddExportRows.Size = new System.Drawing.Size(150, 20);
            this.ddExportRows.TabIndex = 0;
            this.ddExportRows.ThemeName = "ControlDefault";
            this.ddExportRows.ToolTipText = null;
            // 
            // ddFormat
            // 
            this.ddFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFormat.AutoSize = false;
            this.ddFormat.DefaultItemsCountInDropDown = ((byte)(20));
            this.ddFormat.Location = new System.Drawing.Point(72, 31);
            this.ddFormat.MaxDropDownItems = 20;
            this.ddFormat.Name = "ddFormat";
            this.ddFormat.Size = new System.Drawing.Size(101, 20);
            this.ddFormat.TabIndex = 1;
            this.ddFormat.ThemeName = "ControlDefault";
            this.ddFormat.ToolTipText = null;
            // 
            // ExportGridUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddFormat);
            this.Controls.Add(this.ddExportRows);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.lblExportRows);
            this.Name = "ExportGridUserControl";
            this.Size = new System.Drawing.Size(259, 61);
            ((System.ComponentModel.ISupportInitialize)(this.lblExportRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddExportRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

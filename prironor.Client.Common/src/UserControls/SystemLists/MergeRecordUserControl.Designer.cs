namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class MergeRecordUserControl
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.lblChoose = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChoose)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Location = new System.Drawing.Point(0, 71);
            // 
            // 
            // 
            this.gvMain.MasterTemplate.AllowAddNewRow = false;
            this.gvMain.MasterTemplate.AllowCellContextMenu = false;
            this.gvMain.MasterTemplate.AllowColumnChooser = false;
            this.gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AllowDeleteRow = false;
            this.gvMain.MasterTemplate.AllowDragToGroup = false;
            this.gvMain.MasterTemplate.AllowEditRow = false;
            this.gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AutoGenerateColumns = false;
            this.gvMain.MasterTemplate.ShowFilteringRow = false;
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(278, 212);
            this.gvMain.TabIndex = 1;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // lblChoose
            // 
            this.lblChoose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChoose.AutoSize = false;
            this.lblChoose.Location = new System.Drawing.Point(0, 0);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Size = new System.Drawing.Size(275, 65);
            this.lblChoose.TabIndex = 2;
            this.lblChoose.Text = "Merging combines similar values under one name. Choose the one you want to keep a" +
    "nd it will be used for all selected records.";
            this.lblChoose.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblChoose.ThemeName = "ControlDefault";
            this.lblChoose.ToolTipText = null;
            // 
            // MergeRecordUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblChoose);
            this.Controls.Add(this.gvMain);
            this.Name = "MergeRecordUserControl";
            this.Size = new System.Drawing.Size(278, 283);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChoose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private prironor.Shared.CustomControls.MtGrid gvMain;
        private prironor.Shared.CustomControls.MtLabelTitle lblChoose;
    }
}

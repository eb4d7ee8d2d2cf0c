namespace prironor.Client.Members.UserControls
{
    partial class DuplicateMembersUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtGrid gvMain;
        private Shared.CustomControls.MtLabelTitle lblDuplicateMessage;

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
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.lblDuplicateMessage = new Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDuplicateMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvMain.Location = new System.Drawing.Point(4, 54);
            // 
            // gvMain.MasterTemplate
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
            this.gvMain.Size = new System.Drawing.Size(481, 93);
            this.gvMain.TabIndex = 0;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // lblDuplicateMessage
            // 
            this.lblDuplicateMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDuplicateMessage.AutoSize = false;
            this.lblDuplicateMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDuplicateMessage.Location = new System.Drawing.Point(4, 3);
            this.lblDuplicateMessage.Name = "lblDuplicateMessage";
            this.lblDuplicateMessage.Size = new System.Drawing.Size(467, 45);
            this.lblDuplicateMessage.TabIndex = 1;
            this.lblDuplicateMessage.Text = "Duplicate Text";
            this.lblDuplicateMessage.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDuplicateMessage.ThemeName = "ControlDefault";
            this.lblDuplicateMessage.ToolTipText = null;
            // 
            // DuplicateMembersUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDuplicateMessage);
            this.Controls.Add(this.gvMain);
            this.Name = "DuplicateMembersUserControl";
            this.Size = new System.Drawing.Size(490, 150);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDuplicateMessage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

       

       
    }
}

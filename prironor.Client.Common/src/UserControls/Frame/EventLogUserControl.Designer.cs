using Telerik.WinControls;

namespace prironor.Client.Common.UserControls.Frame
{
    partial class EventLogUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtGrid gvMain;
        private Shared.CustomControls.MtComboBox ddFilterChoice;
        private Shared.CustomControls.MtLabel lblFilterChoice;
        private Shared.UserControls.ListDeleteButton btnDelete;
        private Shared.CustomControls.MtImageButton btnClearLog;
        private Shared.CustomControls.MtImageButton btnSaveToFile;
        private Shared.CustomControls.MtLabelTitle lblNotRunning;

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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventLogUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.ddFilterChoice = new prironor.Shared.CustomControls.MtComboBox();
            this.lblFilterChoice = new prironor.Shared.CustomControls.MtLabel();
            this.btnDelete = new prironor.Shared.UserControls.ListDeleteButton();
            this.btnClearLog = new prironor.Shared.CustomControls.MtImageButton();
            this.btnSaveToFile = new prironor.Shared.CustomControls.MtImageButton();
            this.lblNotRunning = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFilterChoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilterChoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveToFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotRunning)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Location = new System.Drawing.Point(4, 29);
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
            this.gvMain.Size = new System.Drawing.Size(481, 335);
            this.gvMain.TabIndex = 1;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // ddFilterChoice
            // 
            this.ddFilterChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddFilterChoice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFilterChoice.AutoSize = false;
            this.ddFilterChoice.DefaultItemsCountInDropDown = 20;
            this.ddFilterChoice.Location = new System.Drawing.Point(348, 3);
            this.ddFilterChoice.MaxDropDownItems = 20;
            this.ddFilterChoice.Name = "ddFilterChoice";
            this.ddFilterChoice.Size = new System.Drawing.Size(139, 20);
            this.ddFilterChoice.TabIndex = 0;
            this.ddFilterChoice.ThemeName = "ControlDefault";
            this.ddFilterChoice.ToolTipText = null;
            // 
            // lblFilterChoice
            // 
            this.lblFilterChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilterChoice.AutoSize = false;
            this.lblFilterChoice.Location = new System.Drawing.Point(242, 3);
            this.lblFilterChoice.Name = "lblFilterChoice";
            this.lblFilterChoice.Size = new System.Drawing.Size(100, 20);
            this.lblFilterChoice.TabIndex = 2;
            this.lblFilterChoice.Text = "Filter to User";
            this.lblFilterChoice.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFilterChoice.ThemeName = "ControlDefault";
            this.lblFilterChoice.ToolTipText = null;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Location = new System.Drawing.Point(35, 369);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            // 
            // 
            // 
            this.btnDelete.RootElement.EnableBorderHighlight = false;
            this.btnDelete.RootElement.EnableFocusBorder = false;
            this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnDelete.Size = new System.Drawing.Size(29, 29);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "listDeleteButton1";
            this.btnDelete.ThemeName = "ControlDefault";
            this.btnDelete.ToolTipText = "";
            // 
            // btnClearLog
            // 
            this.btnClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearLog.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnClearLog.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLog.Image")));
            this.btnClearLog.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearLog.Location = new System.Drawing.Point(4, 369);
            this.btnClearLog.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnClearLog.Name = "btnClearLog";
            // 
            // 
            // 
            this.btnClearLog.RootElement.EnableBorderHighlight = false;
            this.btnClearLog.RootElement.EnableFocusBorder = false;
            this.btnClearLog.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnClearLog.Size = new System.Drawing.Size(29, 29);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "mtImageButton1";
            this.btnClearLog.ThemeName = "ControlDefault";
            this.btnClearLog.ToolTipText = "";
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveToFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveToFile.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveToFile.Image")));
            this.btnSaveToFile.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveToFile.Location = new System.Drawing.Point(66, 369);
            this.btnSaveToFile.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnSaveToFile.Name = "btnSaveToFile";
            // 
            // 
            // 
            this.btnSaveToFile.RootElement.EnableBorderHighlight = false;
            this.btnSaveToFile.RootElement.EnableFocusBorder = false;
            this.btnSaveToFile.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnSaveToFile.Size = new System.Drawing.Size(29, 29);
            this.btnSaveToFile.TabIndex = 4;
            this.btnSaveToFile.Text = "mtImageButton1";
            this.btnSaveToFile.ThemeName = "ControlDefault";
            this.btnSaveToFile.ToolTipText = "";
            // 
            // lblNotRunning
            // 
            this.lblNotRunning.AutoSize = false;
            this.lblNotRunning.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotRunning.ForeColor = System.Drawing.Color.Red;
            this.lblNotRunning.Location = new System.Drawing.Point(4, 5);
            this.lblNotRunning.Name = "lblNotRunning";
            this.lblNotRunning.Size = new System.Drawing.Size(262, 18);
            this.lblNotRunning.TabIndex = 5;
            this.lblNotRunning.Text = "Event Logging preference is Off";
            this.lblNotRunning.ThemeName = "ControlDefault";
            this.lblNotRunning.ToolTipText = null;
            this.lblNotRunning.Visible = false;
            // 
            // EventLogUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblNotRunning);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblFilterChoice);
            this.Controls.Add(this.ddFilterChoice);
            this.Controls.Add(this.gvMain);
            this.Name = "EventLogUserControl";
            this.Size = new System.Drawing.Size(490, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFilterChoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilterChoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotRunning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

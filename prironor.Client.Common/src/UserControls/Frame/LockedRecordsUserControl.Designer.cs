namespace prironor.Client.Common.UserControls.Frame
{
    using prironor.Shared.Base;
    using prironor.Shared.CustomControls;
    using telerik = Telerik.WinControls.UI;

    /// <summary>
    /// LockedRecordsUserControl
    /// </summary>
    public partial class LockedRecordsUserControl : MtUserControlBase
    {
        #region ***Declarations***

        /// <summary>
        /// ToolTip
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Main Grid
        /// </summary>
        private MtGrid gvMain;

        /// <summary>
        /// Unlock Button
        /// </summary>
        private MtImageButton btnUnlock;

        /// <summary>
        /// Defines the component
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region ***Functions***

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            telerik.TableViewDefinition tableViewDefinition3 = new telerik.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gvMain = new MtGrid();
            this.btnUnlock = new MtImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnlock)).BeginInit();
            this.SuspendLayout();
            //
            // gvMain
            //
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Location = new System.Drawing.Point(4, 4);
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
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(481, 194);
            this.gvMain.TabIndex = 0;
            this.gvMain.ThemeName = "ControlDefault";
            //
            // btnUnlock
            //
            this.btnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnlock.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnUnlock.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.btnUnlock.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnlock.Location = new System.Drawing.Point(4, 203);
            this.btnUnlock.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.RootElement.EnableBorderHighlight = false;
            this.btnUnlock.RootElement.EnableFocusBorder = false;
            this.btnUnlock.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnUnlock.Size = new System.Drawing.Size(29, 29);
            this.btnUnlock.TabIndex = 3;
            this.btnUnlock.Text = "mtImageButton1";
            this.btnUnlock.ThemeName = "ControlDefault";
            this.btnUnlock.ToolTipText = "";
            //
            // LockedRecordsUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.gvMain);
            this.Name = "LockedRecordsUserControl";
            this.Size = new System.Drawing.Size(490, 239);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnlock)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

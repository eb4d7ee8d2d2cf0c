using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
  partial class FrontDeskActivitySummaryDetailUserControl {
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
      components = new System.ComponentModel.Container();
      Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
      Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.ucMain = new prironor.Shared.CustomControls.MtPageStripView();
      this.pageCheckIn = new Telerik.WinControls.UI.RadPageViewPage();
      this.pageCheckOut = new Telerik.WinControls.UI.RadPageViewPage();
      this.gvCheckIn = new prironor.Shared.CustomControls.MtGrid();
      this.gvCheckOut = new prironor.Shared.CustomControls.MtGrid();
      this.tgTodayOnly = new prironor.Shared.CustomControls.MtToggle();
      this.lblLimit = new prironor.Shared.CustomControls.MtLabelTitle();
      ((System.ComponentModel.ISupportInitialize)(this.ucMain)).BeginInit();
      this.ucMain.SuspendLayout();
      this.pageCheckIn.SuspendLayout();
      this.pageCheckOut.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckIn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckIn.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckOut)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckOut.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tgTodayOnly)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblLimit)).BeginInit();
      this.SuspendLayout();
      // 
      // ucMain
      // 
      this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ucMain.Controls.Add(this.pageCheckIn);
      this.ucMain.Controls.Add(this.pageCheckOut);
      this.ucMain.Location = new System.Drawing.Point(4, 4);
      this.ucMain.Margin = new System.Windows.Forms.Padding(0);
      this.ucMain.Name = "ucMain";
      this.ucMain.SelectedPage = this.pageCheckOut;
      this.ucMain.Size = new System.Drawing.Size(667, 199);
      this.ucMain.TabIndex = 0;
      this.ucMain.ThemeName = "ControlDefault";
      // 
      // pageCheckIn
      // 
      this.pageCheckIn.Controls.Add(this.gvCheckIn);
      this.pageCheckIn.ItemSize = new System.Drawing.SizeF(61F, 26F);
      this.pageCheckIn.Location = new System.Drawing.Point(5, 30);
      this.pageCheckIn.Name = "pageCheckIn";
      this.pageCheckIn.Size = new System.Drawing.Size(657, 164);
      this.pageCheckIn.Text = "Check-In";
      // 
      // pageCheckOut
      // 
      this.pageCheckOut.Controls.Add(this.gvCheckOut);
      this.pageCheckOut.ItemSize = new System.Drawing.SizeF(70F, 26F);
      this.pageCheckOut.Location = new System.Drawing.Point(5, 30);
      this.pageCheckOut.Name = "pageCheckOut";
      this.pageCheckOut.Size = new System.Drawing.Size(657, 164);
      this.pageCheckOut.Text = "Check-Out";
      // 
      // gvCheckIn
      // 
      this.gvCheckIn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gvCheckIn.Location = new System.Drawing.Point(3, 4);
      // 
      // 
      // 
      this.gvCheckIn.MasterTemplate.AllowAddNewRow = false;
      this.gvCheckIn.MasterTemplate.AllowCellContextMenu = false;
      this.gvCheckIn.MasterTemplate.AllowColumnChooser = false;
      this.gvCheckIn.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gvCheckIn.MasterTemplate.AllowDeleteRow = false;
      this.gvCheckIn.MasterTemplate.AllowDragToGroup = false;
      this.gvCheckIn.MasterTemplate.AllowEditRow = false;
      this.gvCheckIn.MasterTemplate.AllowRowHeaderContextMenu = false;
      this.gvCheckIn.MasterTemplate.AutoGenerateColumns = false;
      this.gvCheckIn.MasterTemplate.ShowFilteringRow = false;
      this.gvCheckIn.MasterTemplate.ViewDefinition = tableViewDefinition1;
      this.gvCheckIn.Name = "gvCheckIn";
      this.gvCheckIn.ShowGroupPanel = false;
      this.gvCheckIn.Size = new System.Drawing.Size(654, 157);
      this.gvCheckIn.TabIndex = 0;
      this.gvCheckIn.ThemeName = "ControlDefault";
      // 
      // gvCheckOut
      // 
      this.gvCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gvCheckOut.Location = new System.Drawing.Point(1, 4);
      // 
      // 
      // 
      this.gvCheckOut.MasterTemplate.AllowAddNewRow = false;
      this.gvCheckOut.MasterTemplate.AllowCellContextMenu = false;
      this.gvCheckOut.MasterTemplate.AllowColumnChooser = false;
      this.gvCheckOut.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gvCheckOut.MasterTemplate.AllowDeleteRow = false;
      this.gvCheckOut.MasterTemplate.AllowDragToGroup = false;
      this.gvCheckOut.MasterTemplate.AllowEditRow = false;
      this.gvCheckOut.MasterTemplate.AllowRowHeaderContextMenu = false;
      this.gvCheckOut.MasterTemplate.AutoGenerateColumns = false;
      this.gvCheckOut.MasterTemplate.ShowFilteringRow = false;
      this.gvCheckOut.MasterTemplate.ViewDefinition = tableViewDefinition2;
      this.gvCheckOut.Name = "gvCheckOut";
      this.gvCheckOut.ShowGroupPanel = false;
      this.gvCheckOut.Size = new System.Drawing.Size(654, 157);
      this.gvCheckOut.TabIndex = 1;
      this.gvCheckOut.ThemeName = "ControlDefault";
      // 
      // tgTodayOnly
      // 
      this.tgTodayOnly.AllowAnimation = false;
      this.tgTodayOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tgTodayOnly.Disabled = false;
      this.tgTodayOnly.Location = new System.Drawing.Point(4, 207);
      this.tgTodayOnly.Name = "tgTodayOnly";
      this.tgTodayOnly.OffText = "NO";
      this.tgTodayOnly.OnText = "YES";
      this.tgTodayOnly.Size = new System.Drawing.Size(50, 20);
      this.tgTodayOnly.SwitchElasticity = 0.2D;
      this.tgTodayOnly.TabIndex = 1;
      this.tgTodayOnly.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
      this.tgTodayOnly.ToolTipText = null;
      // 
      // lblLimit
      // 
      this.lblLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblLimit.AutoSize = false;
      this.lblLimit.Location = new System.Drawing.Point(60, 209);
      this.lblLimit.Name = "lblLimit";
      this.lblLimit.Size = new System.Drawing.Size(265, 18);
      this.lblLimit.TabIndex = 2;
      this.lblLimit.Text = "Limit to attendees checked-in or out today.";
      this.lblLimit.ThemeName = "ControlDefault";
      this.lblLimit.ToolTipText = null;
      // 
      // FrontDeskAttendanceSummaryUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.lblLimit);
      this.Controls.Add(this.tgTodayOnly);
      this.Controls.Add(this.ucMain);
      this.Name = "FrontDeskAttendanceSummaryUserControl";
      this.Size = new System.Drawing.Size(676, 236);
      ((System.ComponentModel.ISupportInitialize)(this.ucMain)).EndInit();
      this.ucMain.ResumeLayout(false);
      this.pageCheckIn.ResumeLayout(false);
      this.pageCheckOut.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckIn.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckIn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckOut.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvCheckOut)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tgTodayOnly)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblLimit)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ToolTip toolTip1;

    private prironor.Shared.CustomControls.MtPageStripView ucMain;

    private Telerik.WinControls.UI.RadPageViewPage pageCheckIn;

    private prironor.Shared.CustomControls.MtGrid gvCheckIn;

    private Telerik.WinControls.UI.RadPageViewPage pageCheckOut;

    private prironor.Shared.CustomControls.MtGrid gvCheckOut;

    private prironor.Shared.CustomControls.MtToggle tgTodayOnly;

    private prironor.Shared.CustomControls.MtLabelTitle lblLimit;
  }
}

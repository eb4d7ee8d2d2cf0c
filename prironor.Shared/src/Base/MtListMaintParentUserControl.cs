/*
 * A user control base that shows a list of DTOs in a grid above a bar of buttons (move up/down,
 * add, edit, copy, merge, delete, list settings), driven by a list-maintenance view model. A
 * derived control calls SetSourceViewModel first; it stores the view model, builds the grid
 * columns, binds the grid to the view model's RecordList and sends each selection change back to
 * it. After that, SetVisibleButtons can give each allowed button its view model action and grid,
 * and hides the others. The view model is held in one field and read by every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Drawing;

namespace prironor.Shared.Base
{
    public class MtListMaintParentUserControl : MtUserControlBase, IListMaintParentUserControl
    {
        private string _windowTitle;
        private IListMaintParentBaseViewModel _sourceVm;

        public MtListMaintParentUserControl()
        {
            InitializeComponent();

            // Lets the grid select several rows, so the list passed to ListSelectionChanged can
            // hold more than one DTO.
            gvList.MultiSelect = true;
        }

        public string WindowTitle
        {
            // Returns a placeholder text until a title is assigned.
            get => _windowTitle ?? "(Set in Parent UC)";
            set => SetValue(ref _windowTitle, value);
        }

        private IListMaintParentBaseViewModel SourceVm
        {
            // Reading the view model before SetSourceViewModel throws, so every member below that
            // reads SourceVm needs that call first.
            get => _sourceVm ?? throw new ApplicationException("SourceVm is undefined. Call SetSourceViewModel().");
            set => _sourceVm = value;
        }

        protected void SetSourceViewModel<T>(IListMaintParentViewModel<T> sourceVm, bool autoCreateColumns = true)
            where T : class, IDto, new()
        {
            // Stored first because the handlers added below, and later the button setup, read
            // SourceVm.
            SourceVm = sourceVm;

            // The grid does not generate columns itself, so with autoCreateColumns false the
            // derived control must add them.
            if (autoCreateColumns) gvList.CreateColumns<T>();

            BindingService.Set<BindingList<T>>(gvList, "DataSource", sourceVm, () => sourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged, true);

            // Each call adds another handler, so calling this twice would report each selection
            // change twice.
            gvList.SelectionChanged += delegate {
                var selectedDtos = gvList.GetSelectedDtos<IDto>();

                SourceVm.ListSelectionChanged(selectedDtos);
            };

            gvList.OnRowCountChanged += GvList_OnRowCountChanged;
            
            // The whole control is enabled or disabled by the view model's IsAvailable, one way
            // only.
            BindingService.SetOneWay<bool>(this, "Enabled", SourceVm, () => SourceVm.IsAvailable);
        }

        /// <summary>
        /// With no rows it does nothing; otherwise it sends the grid's current selection to the
        /// view model again, as a selection change would.
        /// </summary>
        public virtual void RefreshSelectedRow()
        {
            if (SourceVm == null) return;

            if (gvList.RowCount > 0)
            {
                var selectedDtos = gvList.GetSelectedDtos<IDto>();

                SourceVm.ListSelectionChanged(selectedDtos);
            }
        }

        /// <summary>
        /// Must run after SetSourceViewModel, because each allowed button is given a SourceVm
        /// method.
        /// </summary>
        protected void SetVisibleButtons(ListMaintButtonBarSettingsDto settings)
        {
            CheckAllowMove(settings);
            CheckAllowAdd(settings);
            CheckAllowEdit(settings);
            CheckAllowCopy(settings);
            CheckAllowDelete(settings);
            CheckAllowMerge(settings);
            CheckAllowListSettings(settings);
        }

        /// <summary>
        /// Only changes security keywords; it neither wires actions nor hides buttons, and both
        /// move buttons share one keyword.
        /// </summary>
        protected void SetButtonSecurityOnly(ListMaintButtonBarSecuritySettingsDto securitySettings)
        {
            pbMoveDown.SecurityKeyword = securitySettings.MoveSecurityKeyword;
            pbMoveUp.SecurityKeyword = securitySettings.MoveSecurityKeyword;
            pbAdd.SecurityKeyword = securitySettings.AddSecurityKeyword;
            pbEdit.SecurityKeyword = securitySettings.EditSecurityKeyword;
            pbCopy.SecurityKeyword = securitySettings.CopySecurityKeyword;
            pbDelete.SecurityKeyword = securitySettings.DeleteSecurityKeyword;
            pbListSettings.SecurityKeyword = securitySettings.ListSettingsSecurityKeyword;
        }

        public IListMaintParentBaseViewModel GetSourceViewModel()
        {
            return SourceVm;
        }

        private void CheckAllowMove(ListMaintButtonBarSettingsDto settings)
        {
            // Both move buttons hang on the same AllowMove flag: when true both get the grid and
            // MoveRow with their own direction, when false both end up hidden.
            if (settings.AllowMove)
                pbMoveDown.SetTarget(gvList, MoveRowDirection.Down, SourceVm.MoveRow, settings.MoveSecurityKeyword);
            else
                pbMoveUp.Hide();

            if (settings.AllowMove)
                pbMoveUp.SetTarget(gvList, MoveRowDirection.Up, SourceVm.MoveRow, settings.MoveSecurityKeyword);
            else
                pbMoveDown.Hide();
        }

        private void CheckAllowAdd(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowAdd)
                pbAdd.SetTarget(SourceVm.AddRecord, settings.AddSecurityKeyword);
            else
                pbAdd.Hide();
        }

        private void CheckAllowEdit(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowEdit)
                pbEdit.SetTarget(gvList, SourceVm.EditRecord, settings.EditSecurityKeyword);
            else
                pbEdit.Hide();
        }

        private void CheckAllowCopy(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowCopy)
                pbCopy.SetTarget(gvList, SourceVm.CopyRecord, settings.CopySecurityKeyword);
            else
                pbCopy.Hide();
        }

        private void CheckAllowMerge(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowMerge)
                pbMerge.SetTarget(gvList, SourceVm.MergeRecords, settings.MergeSecurityKeyword);
            else
                pbMerge.Hide();
        }

        private void CheckAllowDelete(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowDelete)
                pbDelete.SetTarget(gvList, SourceVm.DeleteRecord, settings.DeleteSecurityKeyword);
            else
                pbDelete.Hide();
        }

        private void CheckAllowListSettings(ListMaintButtonBarSettingsDto settings)
        {
            if (settings.AllowListSettings)
            {
                pbListSettings.SetTarget(SourceVm.OpenListSettings, settings.ListSettingsSecurityKeyword);
                // Passes the view model's applied settings to the button; the handler is added
                // each time this runs with AllowListSettings true.
                SourceVm.OnListSettingsApplied += delegate(object sender, ListSettingsAppliedEventArgs args)
                { 
                    pbListSettings.ListSettingsApplied(args);
                };

            }
            else
                pbListSettings.Hide();
        }

        private void GvList_OnRowCountChanged(object sender, GridRowCountEventArgs e)
        {
            // Only a drop to zero rows is handled; then the view model is told that nothing is
            // selected by an empty list.
            if (e.RowCount != 0) return;

            SourceVm.ListSelectionChanged(new List<IDto>());
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MtListMaintParentUserControl));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.pbListSettings = new prironor.Shared.UserControls.ListSettingsButton();
            this.IconFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pbMoveDown = new prironor.Shared.UserControls.ListMoveButton();
            this.pbMoveUp = new prironor.Shared.UserControls.ListMoveButton();
            this.pbAdd = new prironor.Shared.UserControls.ListAddButton();
            this.pbEdit = new prironor.Shared.UserControls.ListEditButton();
            this.pbCopy = new prironor.Shared.UserControls.ListCopyButton();
            this.pbMerge = new prironor.Shared.UserControls.ListMergeButton();
            this.pbDelete = new prironor.Shared.UserControls.ListDeleteButton();
            this.gvList = new MtGrid();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            this.IconFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // ButtonPanel
            this.ButtonPanel.Controls.Add(this.pbListSettings);
            this.ButtonPanel.Controls.Add(this.IconFlowPanel);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 252);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(481, 39);
            this.ButtonPanel.TabIndex = 3;
            // pbListSettings
            this.pbListSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbListSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbListSettings.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbListSettings.Image = ((System.Drawing.Image)(resources.GetObject("pbListSettings.Image")));
            this.pbListSettings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbListSettings.Location = new System.Drawing.Point(450, 5);
            this.pbListSettings.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbListSettings.Name = "pbListSettings";
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            this.pbListSettings.SecurityKeyword = SecurityKey.None;
            this.pbListSettings.Size = new System.Drawing.Size(29, 29);
            this.pbListSettings.TabIndex = 4;
            this.pbListSettings.ThemeName = "ControlDefault";
            this.pbListSettings.ToolTipText = "";
            // IconFlowPanel
            this.IconFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IconFlowPanel.Controls.Add(this.pbMoveDown);
            this.IconFlowPanel.Controls.Add(this.pbMoveUp);
            this.IconFlowPanel.Controls.Add(this.pbAdd);
            this.IconFlowPanel.Controls.Add(this.pbEdit);
            this.IconFlowPanel.Controls.Add(this.pbCopy);
            this.IconFlowPanel.Controls.Add(this.pbMerge);
            this.IconFlowPanel.Controls.Add(this.pbDelete);
            this.IconFlowPanel.Location = new System.Drawing.Point(3, 3);
            this.IconFlowPanel.Name = "IconFlowPanel";
            this.IconFlowPanel.Size = new System.Drawing.Size(223, 34);
            this.IconFlowPanel.TabIndex = 2;
            // pbMoveDown
            this.pbMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMoveDown.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown.Image")));
            this.pbMoveDown.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbMoveDown.Location = new System.Drawing.Point(0, 2);
            this.pbMoveDown.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbMoveDown.Name = "pbMoveDown";
            this.pbMoveDown.RootElement.EnableBorderHighlight = false;
            this.pbMoveDown.RootElement.EnableFocusBorder = false;
            this.pbMoveDown.SecurityKeyword = SecurityKey.None;
            this.pbMoveDown.Size = new System.Drawing.Size(29, 29);
            this.pbMoveDown.TabIndex = 7;
            this.pbMoveDown.ThemeName = "ControlDefault";
            this.pbMoveDown.ToolTipText = "";
            // pbMoveUp
            this.pbMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMoveUp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp.Image")));
            this.pbMoveUp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbMoveUp.Location = new System.Drawing.Point(31, 2);
            this.pbMoveUp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbMoveUp.Name = "pbMoveUp";
            this.pbMoveUp.RootElement.EnableBorderHighlight = false;
            this.pbMoveUp.RootElement.EnableFocusBorder = false;
            this.pbMoveUp.SecurityKeyword = SecurityKey.None;
            this.pbMoveUp.Size = new System.Drawing.Size(29, 29);
            this.pbMoveUp.TabIndex = 8;
            this.pbMoveUp.ThemeName = "ControlDefault";
            this.pbMoveUp.ToolTipText = "";
            // pbAdd
            this.pbAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbAdd.Image = ((System.Drawing.Image)(resources.GetObject("pbAdd.Image")));
            this.pbAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbAdd.Location = new System.Drawing.Point(62, 2);
            this.pbAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.RootElement.EnableBorderHighlight = false;
            this.pbAdd.RootElement.EnableFocusBorder = false;
            this.pbAdd.SecurityKeyword = SecurityKey.None;
            this.pbAdd.Size = new System.Drawing.Size(29, 29);
            this.pbAdd.TabIndex = 0;
            this.pbAdd.ThemeName = "ControlDefault";
            this.pbAdd.ToolTipText = "";
            // pbEdit
            this.pbEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbEdit.Image = ((System.Drawing.Image)(resources.GetObject("pbEdit.Image")));
            this.pbEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbEdit.Location = new System.Drawing.Point(93, 2);
            this.pbEdit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbEdit.Name = "pbEdit";
            this.pbEdit.RootElement.EnableBorderHighlight = false;
            this.pbEdit.RootElement.EnableFocusBorder = false;
            this.pbEdit.SecurityKeyword = SecurityKey.None;
            this.pbEdit.Size = new System.Drawing.Size(29, 29);
            this.pbEdit.TabIndex = 9;
            this.pbEdit.ThemeName = "ControlDefault";
            this.pbEdit.ToolTipText = "";
            // pbCopy
            this.pbCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCopy.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbCopy.Image = ((System.Drawing.Image)(resources.GetObject("pbCopy.Image")));
            this.pbCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbCopy.Location = new System.Drawing.Point(124, 2);
            this.pbCopy.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbCopy.Name = "pbCopy";
            this.pbCopy.RootElement.EnableBorderHighlight = false;
            this.pbCopy.RootElement.EnableFocusBorder = false;
            this.pbCopy.SecurityKeyword = SecurityKey.None;
            this.pbCopy.Size = new System.Drawing.Size(29, 29);
            this.pbCopy.TabIndex = 10;
            this.pbCopy.ThemeName = "ControlDefault";
            this.pbCopy.ToolTipText = "";
            // pbMerge
            this.pbMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMerge.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbMerge.Image = ((System.Drawing.Image)(resources.GetObject("pbMerge.Image")));
            this.pbMerge.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbMerge.Location = new System.Drawing.Point(155, 2);
            this.pbMerge.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbMerge.Name = "pbMerge";
            this.pbMerge.RootElement.EnableBorderHighlight = false;
            this.pbMerge.RootElement.EnableFocusBorder = false;
            this.pbMerge.SecurityKeyword = SecurityKey.None;
            this.pbMerge.Size = new System.Drawing.Size(29, 29);
            this.pbMerge.TabIndex = 11;
            this.pbMerge.ThemeName = "ControlDefault";
            this.pbMerge.ToolTipText = "";
            // pbDelete
            this.pbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbDelete.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete.Image")));
            this.pbDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbDelete.Location = new System.Drawing.Point(186, 2);
            this.pbDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.RootElement.EnableBorderHighlight = false;
            this.pbDelete.RootElement.EnableFocusBorder = false;
            this.pbDelete.SecurityKeyword = SecurityKey.None;
            this.pbDelete.Size = new System.Drawing.Size(29, 29);
            this.pbDelete.TabIndex = 12;
            this.pbDelete.ThemeName = "ControlDefault";
            this.pbDelete.ToolTipText = "";
            // gvList
            this.gvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvList.Location = new System.Drawing.Point(0, 0);
            this.gvList.MasterTemplate.AllowAddNewRow = false;
            this.gvList.MasterTemplate.AllowCellContextMenu = false;
            this.gvList.MasterTemplate.AllowColumnChooser = false;
            this.gvList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvList.MasterTemplate.AllowDeleteRow = false;
            this.gvList.MasterTemplate.AllowDragToGroup = false;
            this.gvList.MasterTemplate.AllowEditRow = false;
            this.gvList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvList.MasterTemplate.AutoGenerateColumns = false;
            this.gvList.MasterTemplate.ShowFilteringRow = false;
            this.gvList.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvList.Name = "gvList";
            this.gvList.ShowGroupPanel = false;
            this.gvList.Size = new System.Drawing.Size(481, 252);
            this.gvList.TabIndex = 0;
            this.gvList.ThemeName = "ControlDefault";
            // MtListMaintParentUserControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.ButtonPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MtListMaintParentUserControl";
            this.Size = new System.Drawing.Size(481, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            this.IconFlowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMerge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel IconFlowPanel;
        /// <summary>
        /// Protected so derived controls can reach the grid, for example to add columns themselves.
        /// </summary>
        protected MtGrid gvList;
        /// <summary>
        /// The panel and the move and settings buttons are public, while the other buttons are
        /// reachable only inside this class.
        /// </summary>
        public Panel ButtonPanel;
        public ListMoveButton pbMoveDown;
        public ListMoveButton pbMoveUp;
        public ListSettingsButton pbListSettings;
        private ListAddButton pbAdd;
        private ListEditButton pbEdit;
        private ListCopyButton pbCopy;
        private ListMergeButton pbMerge;
        private ListDeleteButton pbDelete;
    }
}

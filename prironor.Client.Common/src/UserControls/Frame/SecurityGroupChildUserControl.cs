/*
 * Provides a panel for editing a security group's name and description and for marking its rules
 * allowed or disallowed in a filterable grid. InitializeStart takes the shared save/close buttons,
 * builds the grid columns, creates the view model and wires its events, buttons and context menu.
 * InitializeDataBindings reads SourceVm, so it depends on InitializeStart having created it. Each
 * time the record to edit changes, the record-level bindings are dropped and rebuilt. Filters
 * chosen in the view model replace the grid's filter descriptors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
    public class SecurityGroupChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Comes from args[0] in InitializeStart; it supplies the save button bound to IsDirty and
        /// the cancel-text switch used on edit mode changes.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        private SecurityGroupChildViewModel SourceVm { get; set; }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public SecurityGroupChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            // Several rows can be selected at once, and the whole SelectedRows collection is
            // forwarded to the view model.
            gvMain.MultiSelect = true;
            gvMain.EnableFiltering = true;
            gvMain.EnableSearching();
            // Together with Multiline in the designer, this lets Enter insert a line break in the
            // description instead of leaving the box.
            tbDescription.AcceptsReturn = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Actions to handle when the SourceVm changes RecordToEdit
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // The old bindings point at the previous record and are cleared first. When
            // RecordToEdit is null, all three controls stay unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tbDescription);
            if (SourceVm.RecordToEdit != null)
            {
                // One-way binding: the save button is enabled only while the current record
                // reports IsDirty.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GroupName, DataSourceUpdateMode.OnPropertyChanged);
                // This targets SourceVm rather than the record, but it is re-added here because
                // the Remove call above cleared every binding on tbName.
                BindingService.SetOneWay(tbName, "Enabled", SourceVm, () => SourceVm.IsSecurityGroupEditAllowed);
                BindingService.Set(tbDescription, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Description, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        #region Initialize
        /// <summary>
        /// Do any initialization here.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // If args fails the check, an AppErrorInvalidArg result is returned before any field,
            // column or view model is set up.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];
            gvMain.CreateColumns<SecurityGroupRulesDto>();
            var filterHelper = MefService.GetExportedValue<ISecurityGroupFilterHelper>();
            SourceVm = new SecurityGroupChildViewModel(VmSvcPkg, filterHelper);
            SourceVm.OnFilterApplied += SourceVm_OnFilterApplied;
            SourceVm.OnFilterCleared += SourceVm_OnFilterCleared;

            // On an error result this returns early, so record, selection, button and context menu
            // wiring are all skipped.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }
            // This is subscribed only after Initialize succeeds, so a record change raised during
            // Initialize does not reach the handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            gvMain.SelectionChanged += (b, e) =>
            {
                SourceVm.ListSelectionChanged(gvMain.SelectedRows);
            };

            SetupButtons();
            SetupContextMenu();
            return result;
        }

        /// <summary>
        /// Do any data bindings here.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // AutoGenerateColumns is false in the designer, so the grid shows only the columns
            // built from SecurityGroupRulesDto in InitializeStart.
            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.SecurityRulesList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddRuleFilter, "DataSource", SourceVm, () => SourceVm.FilterList, DataSourceUpdateMode.OnPropertyChanged);
            ddRuleFilter.DisplayMember = nameof(SecurityGroupFilterDto.FilterName);
            // SelectedValue is bound two-way, so picking an entry in the dropdown writes
            // SelectedFilter back to the view model.
            BindingService.Set(ddRuleFilter, "SelectedValue", SourceVm, () => SourceVm.SelectedFilter, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.SetOneWay(btnAllow, "Enabled", SourceVm, () => SourceVm.IsSecurityGroupEditAllowed);
            BindingService.SetOneWay(btnDisallow, "Enabled", SourceVm, () => SourceVm.IsSecurityGroupEditAllowed);
            // The whole panel, including the grid and buttons, is enabled only while the view
            // model is in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        /// <summary>
        /// Do any validation rules here.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The test fails only for null or empty text. A name of three spaces has a length of 3
            // and passes.
            var rule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    if (string.IsNullOrEmpty(tbName.Text))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
            return new Ok();
        }

        /// <summary>
        /// Get the main view model
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        /// <summary>
        /// Set up buttons
        /// </summary>
        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // Each edit mode change updates the shared cancel button's text through the
                // save/close control.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
            btnAllow.ClickSecure += (b, e) =>
                 {
                     SourceVm.SetRuleAllowed(true);
                 };
            btnDisallow.ClickSecure += (b, e) =>
                  {
                      SourceVm.SetRuleAllowed(false);
                  };
        }

        private void SourceVm_OnFilterApplied(object sender, Telerik.WinControls.Data.FilterDescriptor e)
        {
            // Clearing before adding keeps exactly the one descriptor supplied by the view model
            // active on the grid.
            gvMain.FilterDescriptors.Clear();
            gvMain.FilterDescriptors.Add(e);
        }

        private void SourceVm_OnFilterCleared(object sender, EventArgs e)
        {
            gvMain.FilterDescriptors.Clear();
        }

        /// <summary>
        /// Set up Context Menu
        /// </summary>
        private void SetupContextMenu()
        {
            // Both menu items call the same SetRuleAllowed action as the Allow and Disallow
            // buttons.
            var menuItem = new Telerik.WinControls.UI.RadMenuItem("Allowed");
            menuItem.Click += (b, e) =>
            {
                SourceVm.SetRuleAllowed(true);
            };
            gvMain.GetContextMenu().Items.Add(menuItem);
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Disallowed");
            menuItem.Click += (b, e) =>
            {
                SourceVm.SetRuleAllowed(false);
            };
            gvMain.GetContextMenu().Items.Add(menuItem);
            gvMain.ActivateContextMenu();
        }
        #endregion
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtGrid gvMain;
        private MtComboBox ddRuleFilter;
        private MtLabel lblFilter;
        private MtLabelTitle mtLabelTitle1;
        private MtButton btnDisallow;
        private MtButton btnAllow;
        private MtLabel lblName;
        private MtLabel lblDescription;
        private MtTextBoxControl tbName;
        private MtTextBoxControl tbDescription;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, and only on an explicit
            // Dispose rather than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer caps the name at 20 characters and the description at 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gvMain = new MtGrid();
            this.ddRuleFilter = new MtComboBox();
            this.lblFilter = new MtLabel();
            this.mtLabelTitle1 = new MtLabelTitle();
            this.btnDisallow = new MtButton();
            this.btnAllow = new MtButton();
            this.lblName = new MtLabel();
            this.lblDescription = new MtLabel();
            this.tbName = new MtTextBoxControl();
            this.tbDescription = new MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRuleFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisallow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Location = new System.Drawing.Point(3, 79);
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
            this.gvMain.Size = new System.Drawing.Size(650, 186);
            this.gvMain.TabIndex = 2;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // ddRuleFilter
            // 
            this.ddRuleFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddRuleFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRuleFilter.AutoSize = false;
            this.ddRuleFilter.DefaultItemsCountInDropDown = 20;
            this.ddRuleFilter.Disabled = false;
            this.ddRuleFilter.DropDownAnimationEnabled = true;
            this.ddRuleFilter.Location = new System.Drawing.Point(494, 53);
            this.ddRuleFilter.MaxDropDownItems = 20;
            this.ddRuleFilter.Name = "ddRuleFilter";
            this.ddRuleFilter.Size = new System.Drawing.Size(162, 20);
            this.ddRuleFilter.TabIndex = 2;
            this.ddRuleFilter.ThemeName = "ControlDefault";
            this.ddRuleFilter.ToolTipText = null;
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilter.AutoSize = false;
            this.lblFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFilter.ForeColor = System.Drawing.Color.Black;
            this.lblFilter.Location = new System.Drawing.Point(399, 52);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(89, 20);
            this.lblFilter.TabIndex = 57;
            this.lblFilter.Text = "Show";
            this.lblFilter.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFilter.ThemeName = "ControlDefault";
            this.lblFilter.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(0, 55);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(205, 18);
            this.mtLabelTitle1.TabIndex = 1;
            this.mtLabelTitle1.Text = "Rule Settings";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // btnDisallow
            // 
            this.btnDisallow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisallow.CausesValidation = false;
            this.btnDisallow.Disabled = false;
            this.btnDisallow.Hidden = false;
            this.btnDisallow.Location = new System.Drawing.Point(101, 271);
            this.btnDisallow.Name = "btnDisallow";
            this.btnDisallow.SecurityKeyword = SecurityKey.None;
            this.btnDisallow.Size = new System.Drawing.Size(86, 24);
            this.btnDisallow.TabIndex = 59;
            this.btnDisallow.Text = "Disallow";
            this.btnDisallow.ThemeName = "ControlDefault";
            this.btnDisallow.ToolTipText = "";
            // 
            // btnAllow
            // 
            this.btnAllow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllow.CausesValidation = false;
            this.btnAllow.Disabled = false;
            this.btnAllow.Hidden = false;
            this.btnAllow.Location = new System.Drawing.Point(9, 271);
            this.btnAllow.Name = "btnAllow";
            this.btnAllow.SecurityKeyword = SecurityKey.None;
            this.btnAllow.Size = new System.Drawing.Size(86, 24);
            this.btnAllow.TabIndex = 58;
            this.btnAllow.Text = "Allow";
            this.btnAllow.ThemeName = "ControlDefault";
            this.btnAllow.ToolTipText = "";
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 1);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(89, 20);
            this.lblName.TabIndex = 58;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(5, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(90, 20);
            this.lblDescription.TabIndex = 57;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.Disabled = false;
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(101, 3);
            this.tbName.MaxLength = 20;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(179, 20);
            this.tbName.TabIndex = 55;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.AutoScroll = true;
            this.tbDescription.Disabled = false;
            this.tbDescription.IsReadOnlyMt = false;
            this.tbDescription.Location = new System.Drawing.Point(101, 27);
            this.tbDescription.MaxLength = 100;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(555, 20);
            this.tbDescription.TabIndex = 56;
            this.tbDescription.ThemeName = "ControlDefault";
            this.tbDescription.ToolTipText = null;
            // 
            // SecurityGroupChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnDisallow);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnAllow);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.ddRuleFilter);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.gvMain);
            this.Name = "SecurityGroupChildUserControl";
            this.Size = new System.Drawing.Size(656, 301);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRuleFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisallow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

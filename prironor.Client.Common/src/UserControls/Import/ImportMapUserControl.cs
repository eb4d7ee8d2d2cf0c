/*
 * Runs one step of an import wizard, where the user pairs each source field with a target column,
 * browses sample source rows, picks the first data row to import and can save or load the pairing.
 * InitializeStart builds an ImportMapViewModel from the general settings passed in.
 * InitializeDataBindings then binds the grid, combo box, spinner, labels and button states to that
 * view model, and SetupButtons sends clicks to its methods. SourceVm is the state they all share,
 * so none of the bindings or handlers work until InitializeStart has created it. Back and Next
 * pass the view model's current settings out through OnStepButtonClick, and Next does so only
 * after the required mappings pass their check.
 */
using prironor.Client.Common.ViewModels.Import;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Import
{
    /// <summary>
    /// Mapping is what fields from the source data will go into what target fields.
    /// </summary>
    [Export]
    public class ImportMapUserControl : MtUserControlBase
    {
        /// <summary>
        /// Created in InitializeStart, so every binding and button handler here assumes
        /// InitializeStart has already succeeded.
        /// </summary>
        private ImportMapViewModel SourceVm { get; set; }

        /// <summary>
        /// The bool passed in the args is true for Back and false for Next; both carry the settings
        /// as the view model currently holds them.
        /// </summary>
        public event EventHandler<ImportStepEventArgs> OnStepButtonClick;

        /// <summary>
        /// Only lays out the controls and sets grid options. No view model exists yet, so nothing
        /// here may touch SourceVm.
        /// </summary>
        public ImportMapUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            // 6/21/2021  Allow user to sort by column header.
            // 8/2/2021  Sorting really screws up the mapping, so disabled again.
            gvSourceFields.EnableSorting = false;

            // Reordering and resizing columns change only how the grid looks, not the order of its
            // rows, so these stay allowed while sorting is off.
            gvSourceFields.AllowColumnReorder = true;
            gvSourceFields.AllowColumnResize = true;
        }

        /// <summary>
        /// Expects exactly one ImportGeneralSettingsDto argument and returns an error result
        /// without building the view model when it is missing or of another type.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ImportGeneralSettingsDto) }))
            {
                // The error carries this control's type name, so a caller can tell which step
                // rejected its arguments.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The cast depends on CheckArgs having just accepted args[0] as this exact type.
            var settings = (ImportGeneralSettingsDto)args[0];

            // This ensures the user can't set the first data row back to the headers row (#1).
            scStartRow.Minimum = 2;

            // Columns are built from the DTO type before the view model is created, so that the
            // grid has its columns when SourceFieldList is bound.
            gvSourceFields.CreateColumns<ImportSourceColumnDto>();
            // The directory service is looked up in the MEF container and handed to the view
            // model; the control does not keep it.
            var _dirSvc = MefService.GetExportedValue<IDirectoryService>();
            // The view model starts from the settings object given to InitializeStart, together
            // with the base class's VmSvcPkg.
            SourceVm = new ImportMapViewModel(VmSvcPkg, settings, _dirSvc);

            // On error the buttons are never wired, so this control should not be shown when
            // initialization fails.
            var result = SourceVm.Initialize(this);
            // An early return still leaves SourceVm assigned, but no button handler is attached.
            if (result.IsError) return result;

            // Each successful call attaches the handlers with +=. Calling InitializeStart a second
            // time would add a second set to the same buttons, so every click would run twice.
            SetupButtons();

            return new Ok();
        }

        /// <summary>
        /// Every binding reads SourceVm, so this has to run after InitializeStart has created it.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            //--------------------------------------------------------------------
            // Source Fields Grid
            //--------------------------------------------------------------------
            BindingService.Set(gvSourceFields, nameof(gvSourceFields.DataSource), SourceVm,
                () => SourceVm.SourceFieldList, DataSourceUpdateMode.OnPropertyChanged);

            // The selected grid rows are passed to the view model on every selection change; which
            // target column ddTarget shows comes back through the SelectedTargetColumn binding.
            gvSourceFields.SelectionChanged += (x, y) => SourceVm.ListSelectionChanged(gvSourceFields.SelectedRows);

            //--------------------------------------------------------------------
            // Destination Fields Grid
            //--------------------------------------------------------------------
            ddTarget.DisplayMember = nameof(ColumnDetailDto.ColumnDisplayName);

            // The list is bound before SelectedValue, so the selection being bound has items to
            // match against.
            BindingService.Set(ddTarget, nameof(ddTarget.DataSource), SourceVm, () => SourceVm.TargetColumnList,
                DataSourceUpdateMode.OnPropertyChanged);

            // SelectedValue is bound after DataSource. With OnPropertyChanged, a choice made in
            // the combo box is written straight back to SelectedTargetColumn.
            BindingService.Set(ddTarget, nameof(ddTarget.SelectedValue), SourceVm, () => SourceVm.SelectedTargetColumn,
                DataSourceUpdateMode.OnPropertyChanged);

            //--------------------------------------------------------------------
            // Status
            //--------------------------------------------------------------------
            BindingService.SetOneWay(btnFirstRow, nameof(Control.Enabled), SourceVm, () =>
                SourceVm.IsPreviousRowsAvailable);

            // First and Previous share one flag, as do Next and Last, so each pair is always
            // enabled or disabled together.
            BindingService.SetOneWay(btnPreviousRow, nameof(Control.Enabled), SourceVm, () =>
                SourceVm.IsPreviousRowsAvailable);

            // Next and Last share IsNextRowsAvailable, the counterpart of the flag on First and
            // Previous.
            BindingService.SetOneWay(btnNextRow, nameof(Control.Enabled), SourceVm, () =>
                SourceVm.IsNextRowsAvailable);

            BindingService.SetOneWay(btnLastRow, nameof(Control.Enabled), SourceVm, () =>
                SourceVm.IsNextRowsAvailable);

            // This is a one-way binding, so the label never writes back. The row number it shows
            // changes only on the view model's side.
            BindingService.SetOneWay(lblRecord, nameof(lblRecord.Text), SourceVm, () =>
                SourceVm.CurrentSourceDataRow);

            // The designer text "(None)" is visible only until this binding supplies
            // SelectedMapFileName.
            BindingService.SetOneWay(lblMapFile, nameof(lblMapFile.Text), SourceVm, () =>
                SourceVm.SelectedMapFileName);


            // Two-way binding, so the Minimum of 2 set in InitializeStart also limits what the
            // view model can receive from this spinner.
            BindingService.Set(scStartRow,
                nameof(scStartRow.Value),
                SourceVm,
                () => SourceVm.StartImportRow,
                DataSourceUpdateMode.OnPropertyChanged);

            //--------------------------------------------------------------------
            // footer buttons
            //--------------------------------------------------------------------
            BindingService.SetOneWay(btnNext, nameof(Control.Enabled), SourceVm, () =>
                SourceVm.IsSomethingMapped);

            // Next stays disabled until at least one source field is mapped, so its Click handler
            // never runs with an empty mapping.
            return new Ok();
        }

        /// <summary>
        /// Adds exactly one rule to the list the caller passes in. The list is passed by ref but is
        /// only appended to here, never replaced.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Make sure the target field field is selected.
            var rule = new ValidationRule
            {
                TargetControl = ddTarget,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Only checks that an item is selected; whether the required fields are mapped
                    // is checked separately when Next is clicked.
                    if (ddTarget.SelectedItem == null) return false;

                    return true;
                }
            };

            rules.Add(rule);

            return new Ok();
        }


        #region Commands

        /// <summary>
        /// Passes new general settings to the existing view model, for example after the user goes
        /// Back and comes forward again, without rebuilding the control.
        /// </summary>
        public IResult RefreshSettings(ImportGeneralSettingsDto settings)
        {
            // There is no check here, so this must only be called after InitializeStart has
            // created SourceVm.
            return SourceVm.RefreshSettings(settings);
        }

        /// <summary>
        /// Runs once for each successful InitializeStart. The lambdas read SourceVm when a click
        /// happens, not when they are attached, so they always act on the current instance.
        /// </summary>
        private void SetupButtons()
        {
            //--------------------------------------------------------------------
            // footer buttons
            //--------------------------------------------------------------------
            btnBack.Click += (x, y) =>
            {
                // Back skips the required-mapping check, so a partial mapping can still be carried
                // back to the earlier step.
                OnStepButtonClick?.Invoke(this, new ImportStepEventArgs(SourceVm.GetSettings(), true));
            };

            // Next is bound to IsSomethingMapped, so this handler runs only when something is
            // mapped. It can still stop here if a required field is missing.
            btnNext.Click += (x, y) =>
            {
                // Starts empty and is passed by ref so that CheckRequiredMappings can write its
                // warning text into it.
                string buffer = string.Empty;
                // The check fills buffer with the warning text, which is shown unchanged when it
                // fails.
                if (SourceVm.CheckRequiredMappings(ref buffer) == false)
                {
                    // 7/10/21 Just need to show them this one message because when they click
                    // the Finish button, the message will be show again, plus this trigger
                    // is called when new fields are selected and the user will see lots of
                    // these warning messages put up until they get down to the ones they
                    // really want. 
                    Mvvm.Messenging.Messenger.Default.Send(new NotificationWarningMessage(buffer));
                    // Leaving here keeps the wizard on this step; the step event is raised only
                    // once all required mappings are present.
                    return;
                }

                // False marks this as a move forward. GetSettings is called at click time, so the
                // mapping and start row go out as they stand at that moment.
                OnStepButtonClick?.Invoke(this, new ImportStepEventArgs(SourceVm.GetSettings(), false));
            };

            //--------------------------------------------------------------------
            // Buttons
            //--------------------------------------------------------------------
            btnFirstRow.Image = Images.ButtonMoveTop24;
            // The "first" row is the header row, row 0, and the start row spinner cannot go below
            // 1, so it can be viewed here but never chosen as the first row to import.
            btnFirstRow.ToolTipText = "Display sample data from the first (header) row.";
            btnFirstRow.ClickSecure += (x, y) =>
            {
                // Choosing which row to show is left to the view model. The button's enabled state
                // comes from the availability bindings set in InitializeDataBindings.
                SourceVm.ShowSourceRow(ImportMapViewModel.SourceRowRequest.First);
            };

            // SetupButtons runs after InitializeComponent, so the images and tooltips set here
            // replace those the designer loaded from resources.
            btnPreviousRow.Image = Images.ButtonMoveUp24;
            btnPreviousRow.ToolTipText = "Display sample data from the previous row.";
            btnPreviousRow.ClickSecure += (x, y) =>
            {
                SourceVm.ShowSourceRow(ImportMapViewModel.SourceRowRequest.Previous);
            };

            btnNextRow.Image = Images.ButtonMoveDown24;
            btnNextRow.ToolTipText = "Display sample data from the next row.";
            btnNextRow.ClickSecure += (x, y) =>
            {
                SourceVm.ShowSourceRow(ImportMapViewModel.SourceRowRequest.Next);
            };

            btnLastRow.Image = Images.ButtonMoveBottom24;
            btnLastRow.ToolTipText = "Display sample data from the last row.";
            btnLastRow.ClickSecure += (x, y) =>
            {
                SourceVm.ShowSourceRow(ImportMapViewModel.SourceRowRequest.Last);
            };

            //--------------------------------------------------------------------
            // mapping buttons
            //--------------------------------------------------------------------
            btnSaveMap.ClickSecure += (x, y) => { SourceVm.SaveMap(); };
            // Saving and loading go through the view model; the label bound to SelectedMapFileName
            // shows which map file is in use.
            btnLoadMap.ClickSecure += (x, y) => { SourceVm.OpenMap(); };
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds designer-owned components such as toolTip1, and is what Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtGrid gvSourceFields;
        private MtComboBox ddTarget;
        private MtLabelTitle lblTarget;
        private MtButton btnNext;
        private MtButton btnBack;
        private MtLabelTitle lblDirections;
        private MtImageButton btnFirstRow;
        private MtImageButton btnPreviousRow;
        private MtImageButton btnNextRow;
        private MtImageButton btnLastRow;
        private MtGroupBox gbMap;
        private MtButton btnLoadMap;
        private MtButton btnSaveMap;
        private MtLabelTitle lblRecord;
        private MtLabelTitle lblSaveLoad;
        private MtGroupBox gbMapFields;
        /// <summary>
        /// The designer gives this spinner a range of 1 to 9999 and a value of 1. InitializeStart
        /// later raises the minimum to 2.
        /// </summary>
        private MtSpinControl scStartRow;
        private MtGroupBox gbStartRow;
        private MtLabel mtLabel1;
        private MtLabelTitle lblMapFile;

        /// <summary>
        /// Disposes components only when disposing is true, which means Dispose was called directly
        /// and not from a finalizer. It then always calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets its position, anchoring and text. It nests the grid,
        /// target combo box and row buttons in gbMapFields, the save and load buttons in gbMap, and
        /// the start-row spinner in gbStartRow. BeginInit and SuspendLayout hold off initialization
        /// and layout until all properties are set, and the matching EndInit and ResumeLayout calls
        /// at the end apply them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMapUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gvSourceFields = new MtGrid();
            this.ddTarget = new MtComboBox();
            this.lblTarget = new MtLabelTitle();
            this.btnNext = new MtButton();
            this.btnBack = new MtButton();
            this.lblDirections = new MtLabelTitle();
            this.btnFirstRow = new MtImageButton();
            this.btnPreviousRow = new MtImageButton();
            this.btnNextRow = new MtImageButton();
            this.btnLastRow = new MtImageButton();
            this.gbMap = new MtGroupBox();
            this.lblSaveLoad = new MtLabelTitle();
            this.btnLoadMap = new MtButton();
            this.btnSaveMap = new MtButton();
            this.lblRecord = new MtLabelTitle();
            this.gbMapFields = new MtGroupBox();
            this.scStartRow = new MtSpinControl();
            this.gbStartRow = new MtGroupBox();
            this.mtLabel1 = new MtLabel();
            this.lblMapFile = new MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceFields.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDirections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFirstRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLastRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMap)).BeginInit();
            this.gbMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSaveLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMapFields)).BeginInit();
            this.gbMapFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStartRow)).BeginInit();
            this.gbStartRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMapFile)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSourceFields
            // 
            this.gvSourceFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvSourceFields.Location = new System.Drawing.Point(5, 69);
            this.gvSourceFields.MasterTemplate.AllowAddNewRow = false;
            this.gvSourceFields.MasterTemplate.AllowCellContextMenu = false;
            this.gvSourceFields.MasterTemplate.AllowColumnChooser = false;
            this.gvSourceFields.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSourceFields.MasterTemplate.AllowDeleteRow = false;
            this.gvSourceFields.MasterTemplate.AllowDragToGroup = false;
            this.gvSourceFields.MasterTemplate.AllowEditRow = false;
            this.gvSourceFields.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvSourceFields.MasterTemplate.AutoGenerateColumns = false;
            this.gvSourceFields.MasterTemplate.ShowFilteringRow = false;
            this.gvSourceFields.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSourceFields.Name = "gvSourceFields";
            this.gvSourceFields.ShowGroupPanel = false;
            this.gvSourceFields.Size = new System.Drawing.Size(359, 249);
            this.gvSourceFields.TabIndex = 0;
            this.gvSourceFields.ThemeName = "ControlDefault";
            // 
            // ddTarget
            // 
            this.ddTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ddTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddTarget.AutoSize = false;
            this.ddTarget.DefaultItemsCountInDropDown = 20;
            this.ddTarget.Disabled = false;
            this.ddTarget.DropDownAnimationEnabled = true;
            this.ddTarget.Location = new System.Drawing.Point(75, 324);
            this.ddTarget.MaxDropDownItems = 20;
            this.ddTarget.Name = "ddTarget";
            this.ddTarget.Size = new System.Drawing.Size(213, 20);
            this.ddTarget.TabIndex = 1;
            this.ddTarget.ThemeName = "ControlDefault";
            this.ddTarget.ToolTipText = null;
            // 
            // lblTarget
            // 
            this.lblTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTarget.AutoSize = false;
            this.lblTarget.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarget.Location = new System.Drawing.Point(5, 326);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(80, 18);
            this.lblTarget.TabIndex = 2;
            this.lblTarget.Text = "Target Field";
            this.lblTarget.ThemeName = "ControlDefault";
            this.lblTarget.ToolTipText = null;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.CausesValidation = false;
            this.btnNext.Disabled = false;
            this.btnNext.Hidden = false;
            this.btnNext.Location = new System.Drawing.Point(533, 369);
            this.btnNext.Name = "btnNext";
            this.btnNext.SecurityKeyword = SecurityKey.None;
            this.btnNext.Size = new System.Drawing.Size(110, 24);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next";
            this.btnNext.ThemeName = "ControlDefault";
            this.btnNext.ToolTipText = "";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.CausesValidation = false;
            this.btnBack.Disabled = false;
            this.btnBack.Hidden = false;
            this.btnBack.Location = new System.Drawing.Point(3, 369);
            this.btnBack.Name = "btnBack";
            this.btnBack.SecurityKeyword = SecurityKey.None;
            this.btnBack.Size = new System.Drawing.Size(110, 24);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.btnBack.ThemeName = "ControlDefault";
            this.btnBack.ToolTipText = "";
            // 
            // lblDirections
            // 
            this.lblDirections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDirections.AutoSize = false;
            this.lblDirections.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirections.Location = new System.Drawing.Point(5, 21);
            this.lblDirections.Name = "lblDirections";
            this.lblDirections.Size = new System.Drawing.Size(368, 42);
            this.lblDirections.TabIndex = 5;
            this.lblDirections.Text = "Select each source field in the list below and assign the MemberTies field where the data should go (target field).";
            this.lblDirections.ThemeName = "ControlDefault";
            this.lblDirections.ToolTipText = null;
            // 
            // btnFirstRow
            // 
            this.btnFirstRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFirstRow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnFirstRow.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstRow.Image")));
            this.btnFirstRow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFirstRow.Location = new System.Drawing.Point(370, 69);
            this.btnFirstRow.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnFirstRow.Name = "btnFirstRow";
            this.btnFirstRow.RootElement.EnableBorderHighlight = false;
            this.btnFirstRow.RootElement.EnableFocusBorder = false;
            this.btnFirstRow.SecurityKeyword = SecurityKey.None;
            this.btnFirstRow.Size = new System.Drawing.Size(29, 29);
            this.btnFirstRow.TabIndex = 6;
            this.btnFirstRow.Text = "mtImageButton1";
            this.btnFirstRow.ThemeName = "ControlDefault";
            this.btnFirstRow.ToolTipText = "";
            // 
            // btnPreviousRow
            // 
            this.btnPreviousRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviousRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreviousRow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnPreviousRow.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousRow.Image")));
            this.btnPreviousRow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPreviousRow.Location = new System.Drawing.Point(370, 102);
            this.btnPreviousRow.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnPreviousRow.Name = "btnPreviousRow";
            this.btnPreviousRow.RootElement.EnableBorderHighlight = false;
            this.btnPreviousRow.RootElement.EnableFocusBorder = false;
            this.btnPreviousRow.SecurityKeyword = SecurityKey.None;
            this.btnPreviousRow.Size = new System.Drawing.Size(29, 29);
            this.btnPreviousRow.TabIndex = 7;
            this.btnPreviousRow.Text = "mtImageButton2";
            this.btnPreviousRow.ThemeName = "ControlDefault";
            this.btnPreviousRow.ToolTipText = "";
            // 
            // btnNextRow
            // 
            this.btnNextRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextRow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnNextRow.Image = ((System.Drawing.Image)(resources.GetObject("btnNextRow.Image")));
            this.btnNextRow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNextRow.Location = new System.Drawing.Point(367, 256);
            this.btnNextRow.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnNextRow.Name = "btnNextRow";
            this.btnNextRow.RootElement.EnableBorderHighlight = false;
            this.btnNextRow.RootElement.EnableFocusBorder = false;
            this.btnNextRow.SecurityKeyword = SecurityKey.None;
            this.btnNextRow.Size = new System.Drawing.Size(29, 29);
            this.btnNextRow.TabIndex = 7;
            this.btnNextRow.Text = "mtImageButton3";
            this.btnNextRow.ThemeName = "ControlDefault";
            this.btnNextRow.ToolTipText = "";
            // 
            // btnLastRow
            // 
            this.btnLastRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastRow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnLastRow.Image = ((System.Drawing.Image)(resources.GetObject("btnLastRow.Image")));
            this.btnLastRow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLastRow.Location = new System.Drawing.Point(367, 289);
            this.btnLastRow.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnLastRow.Name = "btnLastRow";
            this.btnLastRow.RootElement.EnableBorderHighlight = false;
            this.btnLastRow.RootElement.EnableFocusBorder = false;
            this.btnLastRow.SecurityKeyword = SecurityKey.None;
            this.btnLastRow.Size = new System.Drawing.Size(29, 29);
            this.btnLastRow.TabIndex = 7;
            this.btnLastRow.Text = "mtImageButton4";
            this.btnLastRow.ThemeName = "ControlDefault";
            this.btnLastRow.ToolTipText = "";
            // 
            // gbMap
            // 
            this.gbMap.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMap.Controls.Add(this.lblSaveLoad);
            this.gbMap.Controls.Add(this.btnLoadMap);
            this.gbMap.Controls.Add(this.btnSaveMap);
            this.gbMap.HeaderText = "Backup Layout";
            this.gbMap.Location = new System.Drawing.Point(453, 3);
            this.gbMap.Name = "gbMap";
            this.gbMap.Size = new System.Drawing.Size(174, 131);
            this.gbMap.TabIndex = 9;
            this.gbMap.Text = "Backup Layout";
            // 
            // lblSaveLoad
            // 
            this.lblSaveLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveLoad.AutoSize = false;
            this.lblSaveLoad.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveLoad.Location = new System.Drawing.Point(5, 21);
            this.lblSaveLoad.Name = "lblSaveLoad";
            this.lblSaveLoad.Size = new System.Drawing.Size(164, 29);
            this.lblSaveLoad.TabIndex = 6;
            this.lblSaveLoad.Text = "Save or reload field mappings.";
            this.lblSaveLoad.ThemeName = "ControlDefault";
            this.lblSaveLoad.ToolTipText = null;
            // 
            // btnLoadMap
            // 
            this.btnLoadMap.CausesValidation = false;
            this.btnLoadMap.Disabled = false;
            this.btnLoadMap.Hidden = false;
            this.btnLoadMap.Location = new System.Drawing.Point(32, 90);
            this.btnLoadMap.Name = "btnLoadMap";
            this.btnLoadMap.SecurityKeyword = SecurityKey.None;
            this.btnLoadMap.Size = new System.Drawing.Size(110, 24);
            this.btnLoadMap.TabIndex = 1;
            this.btnLoadMap.Text = "Load Map";
            this.btnLoadMap.ThemeName = "ControlDefault";
            this.btnLoadMap.ToolTipText = "";
            // 
            // btnSaveMap
            // 
            this.btnSaveMap.CausesValidation = false;
            this.btnSaveMap.Disabled = false;
            this.btnSaveMap.Hidden = false;
            this.btnSaveMap.Location = new System.Drawing.Point(32, 51);
            this.btnSaveMap.Name = "btnSaveMap";
            this.btnSaveMap.SecurityKeyword = SecurityKey.None;
            this.btnSaveMap.Size = new System.Drawing.Size(110, 24);
            this.btnSaveMap.TabIndex = 0;
            this.btnSaveMap.Text = "Save Map";
            this.btnSaveMap.ThemeName = "ControlDefault";
            this.btnSaveMap.ToolTipText = "";
            // 
            // lblRecord
            // 
            this.lblRecord.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecord.AutoSize = false;
            this.lblRecord.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(370, 182);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(49, 18);
            this.lblRecord.TabIndex = 10;
            this.lblRecord.Text = "Record";
            this.lblRecord.ThemeName = "ControlDefault";
            this.lblRecord.ToolTipText = null;
            // 
            // gbMapFields
            // 
            this.gbMapFields.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMapFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMapFields.Controls.Add(this.gvSourceFields);
            this.gbMapFields.Controls.Add(this.btnNextRow);
            this.gbMapFields.Controls.Add(this.lblRecord);
            this.gbMapFields.Controls.Add(this.btnLastRow);
            this.gbMapFields.Controls.Add(this.lblDirections);
            this.gbMapFields.Controls.Add(this.ddTarget);
            this.gbMapFields.Controls.Add(this.lblTarget);
            this.gbMapFields.Controls.Add(this.btnFirstRow);
            this.gbMapFields.Controls.Add(this.btnPreviousRow);
            this.gbMapFields.HeaderText = "Map Fields";
            this.gbMapFields.Location = new System.Drawing.Point(4, 3);
            this.gbMapFields.Name = "gbMapFields";
            this.gbMapFields.Size = new System.Drawing.Size(433, 360);
            this.gbMapFields.TabIndex = 11;
            this.gbMapFields.Text = "Map Fields";
            // 
            // scStartRow
            // 
            this.scStartRow.AutoSize = false;
            this.scStartRow.Disabled = false;
            this.scStartRow.Location = new System.Drawing.Point(96, 35);
            this.scStartRow.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scStartRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartRow.Name = "scStartRow";
            this.scStartRow.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartRow.Size = new System.Drawing.Size(67, 20);
            this.scStartRow.TabIndex = 13;
            this.scStartRow.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scStartRow.ToolTipText = null;
            this.scStartRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbStartRow
            // 
            this.gbStartRow.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbStartRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStartRow.Controls.Add(this.mtLabel1);
            this.gbStartRow.Controls.Add(this.scStartRow);
            this.gbStartRow.HeaderText = "First Data Row";
            this.gbStartRow.Location = new System.Drawing.Point(453, 169);
            this.gbStartRow.Name = "gbStartRow";
            this.gbStartRow.Size = new System.Drawing.Size(174, 80);
            this.gbStartRow.TabIndex = 14;
            this.gbStartRow.Text = "First Data Row";
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(5, 28);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(78, 34);
            this.mtLabel1.TabIndex = 14;
            this.mtLabel1.Text = "Begin import with row";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // lblMapFile
            // 
            this.lblMapFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMapFile.AutoSize = false;
            this.lblMapFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMapFile.Location = new System.Drawing.Point(453, 145);
            this.lblMapFile.Name = "lblMapFile";
            this.lblMapFile.Size = new System.Drawing.Size(174, 18);
            this.lblMapFile.TabIndex = 8;
            this.lblMapFile.Text = "(None)";
            this.lblMapFile.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMapFile.ThemeName = "ControlDefault";
            this.lblMapFile.ToolTipText = null;
            // 
            // ImportMapUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMapFile);
            this.Controls.Add(this.gbStartRow);
            this.Controls.Add(this.gbMapFields);
            this.Controls.Add(this.gbMap);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Name = "ImportMapUserControl";
            this.Size = new System.Drawing.Size(646, 396);
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceFields.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDirections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFirstRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLastRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMap)).EndInit();
            this.gbMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSaveLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMapFields)).EndInit();
            this.gbMapFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStartRow)).EndInit();
            this.gbStartRow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMapFile)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

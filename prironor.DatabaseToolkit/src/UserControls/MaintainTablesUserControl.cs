/*
 * Presents a screen where the user picks a database profile and an action, presses Start and then
 * sees output rows and a result message with an icon. InitializeStart creates a
 * MaintainTablesViewModel and stores it in the inherited SourceVm on the first call, and only
 * resets it on later calls. InitializeDataBindings relies on SourceVm being that concrete type,
 * and ties each control property to a viewmodel property through BindingService. A click hands
 * control to the viewmodel's RunTool, and results come back only through the bound properties.
 * InitializeValidation adds required-selection rules for both dropdowns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.ComponentModel.Composition;
using prironor.DataAccess;
using prironor.Shared.Interfaces;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.DTOs.Database;
using prironor.Shared.CustomControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Data.SqlClient;
using Telerik.WinControls;

namespace prironor.DatabaseToolkit.UserControls
{
    /// <summary>
    /// Generic User Control for maintaining all lookup tables
    /// </summary>
    [Export]
    public class MaintainTablesUserControl : ToolkitUserControlBase
    {
        #region Fields

        /// <summary>
        /// Container that owns the tooltip created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MtButton btnRun;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtLabelTitle lblTitle;
        private MtLabelTitle lblInfo;
        private MtLabel lblDatabaseName;
        private MtLabel lblAction;
        /// <summary>
        /// Holds DatabaseProfileDto items; the designer turns CausesValidation off on it, so the
        /// validation rules below check it instead of focus changes.
        /// </summary>
        private MtComboBox ddDatabaseProfile;
        private MtComboBox ddAction;
        /// <summary>
        /// Read-only results grid: the designer turns off adding, editing, deleting and grouping,
        /// so it only shows OutputResults.
        /// </summary>
        private MtGrid gvOutput;
        private MtImageButton pbResultImage;
        private MtLabelTitle lblResultMessage;
        private MtLabel lblLastMaintenanceDate;

        #endregion

        #region Constructor

        /// <summary>
        /// Registers the MvcModel for this tool
        /// </summary>
        public MaintainTablesUserControl() 
            : base(ToolkitToolType.MaintainTables)
        {
            // Creates every control field, so it must run before any statement that touches btnRun
            // or another control.
            InitializeComponent();

            //Set control colors
            SetTransparentBackground();

            //Disable run button until initialization is complete
            btnRun.Enabled = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether or not initialization has been completed
        /// </summary>
        private bool IsInitComplete
        {
            // Starts false, so the first InitializeStart call takes the build path; only
            // InitializeStart sets it to true.
            get;
            set;
        }

        #endregion

        #region Methods

        #region Initialization Methods

        /// <summary>
        /// Performs initialization of the usercontrol
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// Result object
        /// </returns>
        protected override IResult InitializeStart(object[] args)
        {
            // The first call builds the viewmodel and stores it as SourceVm; later calls only
            // reset it, so the viewmodel and its bindings are created once per control instance.
            if (!IsInitComplete)
            {
                //Create source viewmodel for this control
                SourceVm = new MaintainTablesViewModel(VmSvcPkg, LoginData);
                
                //Initialize
                IResult viewResult = SourceVm.Initialize(this);
                // Returning here leaves IsInitComplete false, so the next call builds a fresh
                // viewmodel instead of resetting a half-initialized one.
                if (viewResult.IsError)
                {
                    // Passes the viewmodel's error result up unchanged; RunButton stays unset and
                    // SourceVm still holds the failed viewmodel.
                    return viewResult;
                }

                //Set the run button
                RunButton = btnRun;

                // Set only after the viewmodel initialized without error; setting it earlier would
                // send a failed first run into ResetTool on the next call.
                IsInitComplete = true;
            }
            else
            {
                // Repeat initialization reuses the existing viewmodel and bindings, so nothing
                // here may add bindings or handlers a second time.
                SourceVm.ResetTool();
            }

            // Both the first build and a later reset report success the same way.
            return new Ok();
        }

        /// <summary>
        /// Gets the ViewModel for this ToolkitControl
        /// </summary>
        /// <returns></returns>
        public override IToolkitViewModel GetToolViewModel()
        {
            // Returns whatever SourceVm holds, including a viewmodel whose Initialize returned an
            // error, because SourceVm is assigned before that check.
            return SourceVm;
        }

        /// <summary>
        /// Performs initialization of databinding for the MvcView.
        /// </summary>
        /// <returns>Result object</returns>
        protected override IResult InitializeDataBindings()
        {
            // Read through the interface type so the cast below is what checks for the concrete
            // viewmodel.
            IToolkitViewModel sourceMvcViewModel = SourceVm;
            //ViewModel class if casted to ensure correct ViewModel
            var vm = sourceMvcViewModel as MaintainTablesViewModel;
            // Binding expressions below read members only MaintainTablesViewModel has, so any
            // other viewmodel type is rejected before a binding is made.
            if (vm == null)
            {
                // Returned before any binding is made, so no control is left half-bound to the
                // wrong viewmodel.
                return new AppError("Invalid viewmodel.");
            }

            // With OnPropertyChanged, a change on either side of the binding is pushed across as
            // soon as it happens.
            BindingService.Set<bool>(
                gvOutput, "Visible", vm,
                () => vm.IsOutputVisible,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // OutputResults is a BindingList, so rows added to it after binding show up in the
            // grid without rebinding.
            BindingService.Set<BindingList<MaintainTablesOutputDto>>(
                gvOutput, "DataSource", vm,
                () => vm.OutputResults,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Profiles shown in the dropdown are exactly the items of DatabaseProfileList.
            BindingService.Set<BindingList<DatabaseProfileDto>>(
                ddDatabaseProfile, 
                "DataSource", vm,
                () => vm.DatabaseProfileList,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // DisplayMember is set after the DataSource binding and before SelectedValue, so the
            // list shows ProfileName while the selection binds to the whole DatabaseProfileDto.
            ddDatabaseProfile.DisplayMember = "ProfileName";

            BindingService.Set<DatabaseProfileDto>(
                ddDatabaseProfile, "SelectedValue", vm,
                () => vm.SelectedDatabaseProfile,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // NullText shows while no profile is selected, which is also the state the validation
            // rule reports as an error.
            ddDatabaseProfile.NullText = "Choose...";

            // Once bound, the viewmodel's LastMaintenanceDate replaces the designer text "Last
            // Maintenance: (None)".
            BindingService.Set<string>(
                lblLastMaintenanceDate,
                "Text", vm,
                () => vm.LastMaintenanceDate,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            BindingService.Set<BindingList<MaintainTablesActionDto>>(
                ddAction, 
                "DataSource", vm,
                () => vm.ActionItemList,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Mirrors the profile dropdown: Name is shown, and SelectedValue below binds to the
            // whole MaintainTablesActionDto.
            ddAction.DisplayMember = "Name";

            BindingService.Set<MaintainTablesActionDto>(
                ddAction, "SelectedValue", vm,
                () => vm.SelectedAction,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Like the profile dropdown, this shows while no action is chosen, which the second
            // validation rule reports as an error.
            ddAction.NullText = "Choose...";

            // One-way because Enabled is driven only by the viewmodel; the constructor disables
            // the button until this binding takes over.
            BindingService.SetOneWay<bool>(
                btnRun, "Enabled", vm,
                () => vm.IsRunToolAllowed);

            // The message and icon share IsResultsVisible, so they always appear and disappear
            // together.
            BindingService.Set<bool>(
                lblResultMessage, "Visible",
                SourceVm,
                () => SourceVm.IsResultsVisible,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Bound to the same flag as the message label above.
            BindingService.Set<bool>(
                pbResultImage, "Visible",
                SourceVm,
                () => SourceVm.IsResultsVisible,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Replaces the designer placeholder "Result Message..." with the viewmodel's
            // ResultMessage.
            BindingService.Set<string>(
                lblResultMessage, "Text",
                SourceVm,
                () => SourceVm.ResultMessage,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            // Replaces the designer resource image with the viewmodel's ResultImage.
            BindingService.Set<System.Drawing.Image>(
                pbResultImage, "Image",
                SourceVm,
                () => SourceVm.ResultImage,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);

            //Setup RunButton
            btnRun.Click += (e, p) =>
            {
                // Adds a handler each time data bindings are initialized, so a second pass would
                // run the tool twice per click.
                SourceVm.RunTool();
            };

            // Columns come from MaintainTablesOutputDto because the designer turns
            // AutoGenerateColumns off on the grid.
            gvOutput.CreateColumns<MaintainTablesOutputDto>();

            // Reached only after every binding and the click handler are in place.
            return new Ok();
        }

        /// <summary>
        /// Performs initialization of validation of the MvcView. 
        /// </summary>
        /// <param name="rules">The rules.</param>
        /// <returns>
        /// Result object
        /// </returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Passes whenever the control is inactive, so a hidden tool with empty choices does
            // not block validation elsewhere.
            var validationRule = new ValidationRule
            {
                TargetControl = ddDatabaseProfile,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => !IsActive ||
                                        ddDatabaseProfile.SelectedItem != null

            };
            // rules is passed by ref but only appended to, so rules added to the list elsewhere
            // stay in it.
            rules.Add(validationRule);

            // Same rule as the profile: an action is required only while the control is active.
            validationRule = new ValidationRule
            {
                TargetControl = ddAction,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => !IsActive ||
                                        ddAction.SelectedItem != null

            };
            // Both rules read SelectedItem at validation time, so they reflect the current choice
            // rather than the choice at setup.
            rules.Add(validationRule);

            // Always succeeds; failures show through the rules, not through this result.
            return new Ok();
        }

        #endregion

        #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent; it is null only if
            // disposal happens before that runs.
            if (disposing && (components != null))
            {
                // Runs only for explicit disposal; during finalization managed objects such as the
                // container are not touched.
                components.Dispose();
            }
            // Runs in every case, so the base class releases its own resources whether or not
            // disposing is true.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: each BeginInit is paired with an EndInit, and SuspendLayout with
        /// ResumeLayout, so properties are applied as one batch. Labels sit at x 16 with the
        /// dropdowns and button at x 122. The grid is anchored on all four sides so it stretches
        /// with the control, while the result icon and message are anchored bottom-left. Hand edits
        /// should keep those pairs matched.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintainTablesUserControl));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRun = new MtButton();
            this.lblTitle = new MtLabelTitle();
            this.lblInfo = new MtLabelTitle();
            this.lblDatabaseName = new MtLabel();
            this.lblAction = new MtLabel();
            this.ddDatabaseProfile = new MtComboBox();
            this.ddAction = new MtComboBox();
            this.gvOutput = new MtGrid();
            this.pbResultImage = new MtImageButton();
            this.lblResultMessage = new MtLabelTitle();
            this.lblLastMaintenanceDate = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOutput.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMaintenanceDate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.CausesValidation = false;
            this.btnRun.Disabled = false;
            this.btnRun.Hidden = false;
            this.btnRun.Location = new System.Drawing.Point(122, 180);
            this.btnRun.Name = "btnRun";
            this.btnRun.SecurityKeyword = SecurityKey.None;
            this.btnRun.Size = new System.Drawing.Size(110, 24);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "Start";
            this.btnRun.ThemeName = "ControlDefault";
            this.btnRun.ToolTipText = "";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 27;
            this.lblTitle.Text = "Maintain Tables";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(3, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 63);
            this.lblInfo.TabIndex = 28;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = false;
            this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseName.Location = new System.Drawing.Point(16, 114);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseName.TabIndex = 29;
            this.lblDatabaseName.Text = "Database Profile";
            this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseName.ThemeName = "ControlDefault";
            this.lblDatabaseName.ToolTipText = null;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = false;
            this.lblAction.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAction.ForeColor = System.Drawing.Color.Black;
            this.lblAction.Location = new System.Drawing.Point(16, 140);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(100, 20);
            this.lblAction.TabIndex = 30;
            this.lblAction.Text = "Action";
            this.lblAction.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAction.ThemeName = "ControlDefault";
            this.lblAction.ToolTipText = null;
            // 
            // ddDatabaseProfile
            // 
            this.ddDatabaseProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabaseProfile.AutoSize = false;
            this.ddDatabaseProfile.CausesValidation = false;
            this.ddDatabaseProfile.DefaultItemsCountInDropDown = 20;
            this.ddDatabaseProfile.Disabled = false;
            this.ddDatabaseProfile.DropDownAnimationEnabled = true;
            this.ddDatabaseProfile.Location = new System.Drawing.Point(122, 114);
            this.ddDatabaseProfile.MaxDropDownItems = 20;
            this.ddDatabaseProfile.Name = "ddDatabaseProfile";
            this.ddDatabaseProfile.Size = new System.Drawing.Size(180, 20);
            this.ddDatabaseProfile.TabIndex = 0;
            this.ddDatabaseProfile.ThemeName = "ControlDefault";
            this.ddDatabaseProfile.ToolTipText = null;
            // 
            // ddAction
            // 
            this.ddAction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAction.AutoSize = false;
            this.ddAction.DefaultItemsCountInDropDown = 20;
            this.ddAction.Disabled = false;
            this.ddAction.DropDownAnimationEnabled = true;
            this.ddAction.Location = new System.Drawing.Point(122, 140);
            this.ddAction.MaxDropDownItems = 20;
            this.ddAction.Name = "ddAction";
            this.ddAction.Size = new System.Drawing.Size(180, 20);
            this.ddAction.TabIndex = 1;
            this.ddAction.ThemeName = "ControlDefault";
            this.ddAction.ToolTipText = null;
            // 
            // gvOutput
            // 
            this.gvOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvOutput.Location = new System.Drawing.Point(3, 213);
            // 
            // 
            // 
            this.gvOutput.MasterTemplate.AllowAddNewRow = false;
            this.gvOutput.MasterTemplate.AllowCellContextMenu = false;
            this.gvOutput.MasterTemplate.AllowColumnChooser = false;
            this.gvOutput.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvOutput.MasterTemplate.AllowDeleteRow = false;
            this.gvOutput.MasterTemplate.AllowDragToGroup = false;
            this.gvOutput.MasterTemplate.AllowEditRow = false;
            this.gvOutput.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvOutput.MasterTemplate.AutoGenerateColumns = false;
            this.gvOutput.MasterTemplate.ShowFilteringRow = false;
            this.gvOutput.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvOutput.Name = "gvOutput";
            this.gvOutput.ShowGroupPanel = false;
            this.gvOutput.Size = new System.Drawing.Size(629, 111);
            this.gvOutput.TabIndex = 31;
            this.gvOutput.ThemeName = "ControlDefault";
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(7, 343);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            // 
            // 
            // 
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = SecurityKey.None;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 33;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(44, 340);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 32;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // lblLastMaintenanceDate
            // 
            this.lblLastMaintenanceDate.AutoSize = false;
            this.lblLastMaintenanceDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastMaintenanceDate.ForeColor = System.Drawing.Color.Navy;
            this.lblLastMaintenanceDate.Location = new System.Drawing.Point(308, 114);
            this.lblLastMaintenanceDate.Name = "lblLastMaintenanceDate";
            this.lblLastMaintenanceDate.Size = new System.Drawing.Size(227, 20);
            this.lblLastMaintenanceDate.TabIndex = 34;
            this.lblLastMaintenanceDate.Text = "Last Maintenance: (None)";
            this.lblLastMaintenanceDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastMaintenanceDate.ThemeName = "ControlDefault";
            this.lblLastMaintenanceDate.ToolTipText = null;
            // 
            // MaintainTablesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.lblLastMaintenanceDate);
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.gvOutput);
            this.Controls.Add(this.ddAction);
            this.Controls.Add(this.ddDatabaseProfile);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnRun);
            this.Name = "MaintainTablesUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOutput.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMaintenanceDate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}

/*
 * Edits the settings of one user-defined report inside a list-maintenance screen. Dropdowns, text
 * boxes and toggles are bound to a UdfReportListChildViewModel. InitializeStart takes the
 * save/close button control from its arguments, creates and initializes the view model, then wires
 * record-change handling, buttons and tooltips. InitializeDataBindings reads SourceVm, so it needs
 * InitializeStart to have created the view model first; it binds the view-model-level lists and
 * flags. The per-record fields are rebound each time the record under edit changes. Validation
 * rules read live control state, and a report-type change filters the format list by label type.
 */
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Client.Reports.ViewModels;
using prironor.Enum;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode;

namespace prironor.Client.Reports.UserControls
{
    /// <summary>
    /// Builds on MtListMaintChildUserControl, using its BindingService, VmSvcPkg and CheckArgs. It
    /// overrides the base initialization, validation and record-change hooks.
    /// </summary>
    public class UdfReportListChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set from the first InitializeStart argument. Its SaveButton is unbound and rebound on
        /// every record change, and its cancel text follows the child edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        /// <summary>
        /// Created in InitializeStart. Every binding, event handler and GetSourceViewModel goes
        /// through it, so it is null until then.
        /// </summary>
        private UdfReportListChildViewModel SourceVm { get; set; }

        public UdfReportListChildUserControl()
        {
            // Must run first, because the lines below read and move controls that it creates.
            InitializeComponent();
            SetTransparentBackground();

            // The three option panels share one spot; only one is expected visible at a time,
            // since each is bound to a separate report-type flag (IsRoster, IsPostCard,
            // IsLogoCard). Moving the postcard panel in the designer moves the other two with it.
            var location = pnlPostCardOptions.Location;

            pnlRosterOptions.Location = location;
            pnlLogoCardOptions.Location = location;

            // The format list opens at 125% of the combo width.
            this.ddFormat.SetDropdownWidthPercentage(125);
            // This sets the format dropdown to use its dropdown value.
            this.ddFormat.SetUseDropdownValue();

            // The report id stays bound to the record but is never shown. Only its binding is
            // refreshed on each record change.
            this.lblReportId.Visible = false;
        }

        /// <summary>
        /// On success this returns the view model's own Initialize result unchanged. An argument
        /// mismatch returns AppErrorInvalidArg before any view model is created.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // The caller must pass exactly the save/close button control as the first argument.
            // The Save button's Enabled binding depends on it.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(this.GetType().Name , "Invalid parameter.");

            // The cast relies on the CheckArgs type check just above.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // The view model is built only after the arguments pass, and it receives the inherited
            // VmSvcPkg.
            SourceVm = new UdfReportListChildViewModel(VmSvcPkg);
            // This handler is subscribed before Initialize, so a report-type change raised during
            // initialization already sets the format filter.
            SourceVm.OnReportTypeChanged += SourceVm_OnReportTypeChanged;

            // On failure the error is returned before the record-change handler and the buttons
            // are wired, so the control stays without them.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // This handler is subscribed only after a successful Initialize, so record bindings
            // are never built against a view model that failed to initialize.
            SourceVm.OnRecordToEditChanged += this.SourceVm_OnRecordToEditChanged;

            // SetupButtons subscribes to SourceVm events and calls into _saveCloseButtons, so both
            // must already be assigned.
            SetupButtons();
            SetupTooltips();

            return result;
        }

        /// <summary>
        /// Binds only view-model-level state: lists, selections, option panel visibility and the
        /// control's Enabled flag. Record fields are bound in SourceVm_OnRecordToEditChanged,
        /// because the record object itself is replaced.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Paper and orientation are enabled together. The validation rules for both skip the
            // empty-selection check while they are disabled.
            BindingService.SetOneWay(this.ddPaperKind, "Enabled", SourceVm, () => SourceVm.IsPaperAndOrientationEnabled);
            BindingService.SetOneWay(this.ddOrientation, "Enabled", SourceVm, () => SourceVm.IsPaperAndOrientationEnabled);
            // The format validation rule reads this panel's Visible state, so a hidden panel means
            // no format is required.
            BindingService.SetOneWay(this.pnlFormatSettings, "Visible", SourceVm, () => SourceVm.IsFormatPanelVisible);

            // Each dropdown shows the DisplayValueProperty of its items. The same pattern repeats
            // below for every dropdown.
            this.ddReportType.DisplayMember = "DisplayValueProperty";
            // The list and the selection are bound as two separate bindings. With
            // OnPropertyChanged, a new pick writes SelectedValue back to the view model as soon as
            // it changes, not when focus leaves.
            BindingService.Set(this.ddReportType, "DataSource", SourceVm, () => SourceVm.ReportTypeList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddReportType, "SelectedValue", SourceVm, () => SourceVm.SelectedReportType, DataSourceUpdateMode.OnPropertyChanged);

            this.ddPaperKind.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddPaperKind, "DataSource", SourceVm, () => SourceVm.PaperKindList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddPaperKind, "SelectedValue", SourceVm, () => SourceVm.SelectedPaperKind, DataSourceUpdateMode.OnPropertyChanged);

            this.ddFormat.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddFormat, "DataSource", SourceVm, () => SourceVm.ReportFormatList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddFormat, "SelectedValue", SourceVm, () => SourceVm.SelectedReportFormat, DataSourceUpdateMode.OnPropertyChanged);

            // One-way only, so the details label mirrors view-model text and never writes back.
            BindingService.SetOneWay(this.lblFormatDetails, "Text", SourceVm, () => SourceVm.FormatDetailText);

            this.ddOrientation.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddOrientation, "DataSource", SourceVm, () => SourceVm.ReportOrientationList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddOrientation, "SelectedValue", SourceVm, () => SourceVm.SelectedReportOrientation, DataSourceUpdateMode.OnPropertyChanged);

            // The workspace-type validation rule does not check Enabled, so a selection is
            // required even while this dropdown is disabled.
            BindingService.SetOneWay(this.ddWorkspaceType, "Enabled", SourceVm, () => SourceVm.IsWorkspaceTypeEnabled);
            this.ddWorkspaceType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddWorkspaceType, "DataSource", SourceVm, () => SourceVm.ReportWorkspaceTypeList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddWorkspaceType, "SelectedValue", SourceVm, () => SourceVm.SelectedReportWorkspaceType, DataSourceUpdateMode.OnPropertyChanged);

            // No validation rule covers ddRosterLayout, so a roster report with no layout selected
            // still passes validation.
            BindingService.SetOneWay(this.pnlRosterOptions, "Visible", SourceVm, () => SourceVm.IsRoster);
            this.ddRosterLayout.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddRosterLayout, "DataSource", SourceVm, () => SourceVm.RosterLayoutList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(this.ddRosterLayout, "SelectedValue", SourceVm, () => SourceVm.SelectedRosterLayout, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(this.pnlPostCardOptions, "Visible", SourceVm, () => SourceVm.IsPostCard);
            // Return address is bound to a view-model option, not to RecordToEdit. That is why it
            // stays bound across record changes, unlike tgActive.
            BindingService.Set(this.tgShowReturnAddress, "Value", SourceVm, () => SourceVm.OptionSetShowReturnAddress, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(this.pnlLogoCardOptions, "Visible", SourceVm, () => SourceVm.IsLogoCard);

            // edit mode
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            // Returns Ok unconditionally; no step in this method produces an error result.
            return new Ok();
        }

        /// <summary>
        /// Runs only once InitializeStart has subscribed it after a successful Initialize. It
        /// rebuilds the bindings for whatever SourceVm.RecordToEdit now holds.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Bindings to the previous record are removed first so the controls never stay tied to
            // a record that is no longer being edited. This runs on every record change, including
            // a change to null.
            BindingService.Remove(this._saveCloseButtons.SaveButton);
            BindingService.Remove(this.tbReportName);
            BindingService.Remove(this.tbReportTitle);
            BindingService.Remove(this.tgActive);
            BindingService.Remove(this.lblReportId);

            // With no record selected the controls are left unbound, and the Save button no longer
            // follows a dirty flag.
            if (SourceVm.RecordToEdit == null) return;

            // Record bindings use RecordToEdit itself as the data source. Typing in the name box
            // therefore writes straight into the current record through OnPropertyChanged.
            BindingService.Set(this.tbReportName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ReportName, DataSourceUpdateMode.OnPropertyChanged);
            // The title's Enabled state is bound to the view model, not the record, so it is
            // rebound here together with the record bindings.
            BindingService.SetOneWay(this.tbReportTitle, "Enabled", SourceVm, () => SourceVm.IsReportTitleEnabled);
            BindingService.Set(this.tbReportTitle, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ReportTitle, DataSourceUpdateMode.OnPropertyChanged);
            // The hidden id label is one-way and never writes back to the record.
            BindingService.SetOneWay(this.lblReportId, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ReportId);
            // tgActive writes IsActive into the record; toggling it changes the record like any
            // other edit.
            BindingService.Set(this.tgActive, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive, DataSourceUpdateMode.OnPropertyChanged);

            // Save is enabled only while the current record reports unsaved changes.
            BindingService.SetOneWay(this._saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
        }

        /// <summary>
        /// Appends six rules to the list the caller passes by ref. Each test runs at validation
        /// time against the controls, not the view model, so it sees whatever the bindings last
        /// pushed into them.
        /// </summary>
        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = this.tbReportName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Whitespace-only names pass this check; only null or empty text fails.
                    if (string.IsNullOrEmpty(this.tbReportName.Text)) return false;
                    return true;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.ddWorkspaceType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Only SelectedItem is checked, so any selected entry passes whatever its
                    // value.
                    if (this.ddWorkspaceType.SelectedItem == null) return false;
                    return true;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.ddReportType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // A report type must always be chosen. Its selection also drives the format
                    // filter, through OnReportTypeChanged.
                    if (this.ddReportType.SelectedItem == null) return false;
                    return true;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.ddOrientation,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // An orientation is required only while its dropdown is enabled.
                    if (this.ddOrientation.Enabled && this.ddOrientation.SelectedItem == null) return false;
                    return true;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.ddPaperKind,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (this.ddPaperKind.Enabled && this.ddPaperKind.SelectedItem == null) return false;
                    return true;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.ddFormat,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // A format is required only while the format panel is shown.
                    if (this.pnlFormatSettings.Visible && this.ddFormat.SelectedItem == null) return false;
                    return true;
                }
            };

            rules.Add(rule);

            return new Ok();
        }

        /// <summary>
        /// Exposes the view model to the base class. It is null if InitializeStart has not yet
        /// created it.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }
        
        /// <summary>
        /// Wires each button to a view-model action through ClickSecure. The tooltips set here
        /// replace any tooltip the designer assigned.
        /// </summary>
        private void SetupButtons()
        {
            // The cancel button's text follows the child record's edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The edit-mode flag is passed straight through, and the host control chooses the
                // cancel text.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // The event parameters are ignored; each click only calls the matching view-model
            // method.
            btnColumns.ClickSecure += (e, p) => SourceVm.OpenColumnList();
            btnColumns.ToolTipText = "Modify the fields/columns displayed on the report.";

            btnPreview.ClickSecure += (e, p) => SourceVm.OpenPreview();
            // This overrides the shorter tooltip that InitializeComponent gave btnPreview, because
            // SetupButtons runs after it.
            btnPreview.ToolTipText = "Preview the layout per line and adjust field/column widths.";

            btnLogo.ClickSecure += (e, p) => SourceVm.ChooseLogo();
            // btnLogo lives in pnlLogoCardOptions, so it can be clicked only while IsLogoCard
            // keeps that panel visible.
            btnLogo.ToolTipText = "Set the logo to display on each card.";
        }

        /// <summary>
        /// Sets tooltip text only, with no handlers. It is called after SetupButtons in
        /// InitializeStart.
        /// </summary>
        private void SetupTooltips()
        {
            this.ddPaperKind.ToolTipText = @"Changing the paper type will cause all margins and column widths to be recalculated.";
            this.ddWorkspaceType.ToolTipText = @"The data type controls how report data is retrieved, and sets the primary source of data." +
                                              "\n\nFor example, if the report data type is Group, and the report contains addess fields and member fields, the address data will come from the group, not the member.";
        }

        /// <summary>
        /// Example: switching from Labels to PostCards first clears the active FilterLabels, then
        /// sets FilterPostCards. Only formats whose LabelTypeId is PostCard stay listed.
        /// </summary>
        private void SourceVm_OnReportTypeChanged(object sender, ReportTypeChangedEventArgs args)
        {
            // A filter left over from the previous report type is cleared before any new one is
            // applied. A report type with no case below therefore ends up showing every format.
            if (this.ddFormat.IsFilterActive)
            {
                // The expression and the predicate are both cleared, so neither survives into the
                // next report type.
                this.ddFormat.FilterExpression = null;
                this.ddFormat.Filter = null;
            }

            // Each card or label family sees only the formats whose LabelTypeId matches it. All
            // three business-card types share one filter.
            switch (args.ReportTypeId)
            {
                case (int)enReportType.Labels:
                    this.ddFormat.Filter = FilterLabels;
                    break;
                case (int)enReportType.BusinessCards:
                case (int)enReportType.BusinessCardsNoAddess:
                case (int)enReportType.BusinessCardsAddress:
                    this.ddFormat.Filter = FilterBizCards;
                    break;
                case (int)enReportType.PostCards:
                    this.ddFormat.Filter = FilterPostCards;
                    break;
            }
        }

        /// <summary>
        /// These filter predicates reject items that are not ReportFormatDto, so unexpected list
        /// entries are hidden rather than throwing.
        /// </summary>
        private static bool FilterLabels(Telerik.WinControls.UI.RadListDataItem item)
        {
            // DataBoundItem is the object from ReportFormatList behind this row. The as-cast
            // yields null for any other type.
            var reportFormat = item.DataBoundItem as ReportFormatDto;
            return (reportFormat != null && reportFormat.LabelTypeId == (int)LabelTypeEnum.MailingLabel);
        }

        private static bool FilterBizCards(Telerik.WinControls.UI.RadListDataItem item)
        {
            // Same test as FilterLabels, but it matches the BusinessCard label type.
            var reportFormat = item.DataBoundItem as ReportFormatDto;
            return (reportFormat != null && reportFormat.LabelTypeId == (int)LabelTypeEnum.BusinessCard);
        }

        private static bool FilterPostCards(Telerik.WinControls.UI.RadListDataItem item)
        {
            // Same test again, but it matches the PostCard label type.
            var reportFormat = item.DataBoundItem as ReportFormatDto;
            return (reportFormat != null && reportFormat.LabelTypeId == (int)LabelTypeEnum.PostCard);
        }

        /// <summary>
        /// Stays null, because InitializeComponent never creates a container, so the branch in
        /// Dispose does not run. Child controls are disposed by the base Control.Dispose, because
        /// they are in Controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called unconditionally, so base cleanup runs whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and brackets its setup with BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, then adds the controls to this user control. The locations
        /// set here for pnlRosterOptions and pnlLogoCardOptions are overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbReportName = new MtTextBoxControl();
            this.lblReportName = new MtLabel();
            this.lblActive = new MtLabel();
            this.tgActive = new MtToggle();
            this.btnColumns = new MtButton();
            this.btnPreview = new MtButton();
            this.lblWorkspaceType = new MtLabel();
            this.lblReportType = new MtLabel();
            this.lblFormat = new MtLabel();
            this.ddWorkspaceType = new MtComboBox();
            this.ddReportType = new MtComboBox();
            this.tbReportTitle = new MtTextBoxControl();
            this.lblReportTitle = new MtLabel();
            this.ddFormat = new MtComboBox();
            this.mtSeparatorHorz1 = new MtSeparatorHorz();
            this.ddPaperKind = new MtComboBox();
            this.ddOrientation = new MtComboBox();
            this.pnlRosterOptions = new System.Windows.Forms.Panel();
            this.ddRosterLayout = new MtComboBox();
            this.lblOrientation = new MtLabel();
            this.lblPaper = new MtLabel();
            this.pnlFormatSettings = new System.Windows.Forms.Panel();
            this.lblFormatDetails = new MtLabelTitle();
            this.lblReportId = new MtLabel();
            this.tgShowReturnAddress = new MtToggle();
            this.lblShowReturnAddress = new MtLabel();
            this.btnLogo = new MtButton();
            this.pnlLogoCardOptions = new System.Windows.Forms.Panel();
            this.pnlPostCardOptions = new System.Windows.Forms.Panel();
            this.lblRosterLayout = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspaceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReportType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaperKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOrientation)).BeginInit();
            this.pnlRosterOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddRosterLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaper)).BeginInit();
            this.pnlFormatSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowReturnAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowReturnAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).BeginInit();
            this.pnlLogoCardOptions.SuspendLayout();
            this.pnlPostCardOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRosterLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // tbReportName
            // 
            this.tbReportName.Disabled = false;
            this.tbReportName.IsReadOnlyMt = false;
            this.tbReportName.Location = new Point(94, 55);
            this.tbReportName.MaxLength = 100;
            this.tbReportName.Name = "tbReportName";
            this.tbReportName.ShowNullText = true;
            this.tbReportName.Size = new Size(238, 20);
            this.tbReportName.TabIndex = 5;
            this.tbReportName.ThemeName = "ControlDefault";
            this.tbReportName.ToolTipText = null;
            // 
            // lblReportName
            // 
            this.lblReportName.AutoSize = false;
            this.lblReportName.ForeColor = Color.Black;
            this.lblReportName.Location = new Point(3, 55);
            this.lblReportName.Margin = new Padding(3, 3, 3, 0);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new Size(85, 20);
            this.lblReportName.TabIndex = 10;
            this.lblReportName.Text = "Report Name";
            this.lblReportName.TextAlignment = ContentAlignment.MiddleRight;
            this.lblReportName.ThemeName = "ControlDefault";
            this.lblReportName.ToolTipText = null;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.ForeColor = Color.Black;
            this.lblActive.Location = new Point(521, 3);
            this.lblActive.Margin = new Padding(3, 3, 3, 0);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new Size(54, 20);
            this.lblActive.TabIndex = 13;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // tgActive
            // 
            this.tgActive.AllowAnimation = false;
            this.tgActive.Disabled = false;
            this.tgActive.Location = new Point(581, 3);
            this.tgActive.Name = "tgActive";
            this.tgActive.OffText = "NO";
            this.tgActive.OnText = "YES";
            this.tgActive.Size = new Size(50, 20);
            this.tgActive.SwitchElasticity = 0.2D;
            this.tgActive.TabIndex = 10;
            this.tgActive.ThemeName = "ControlDefault";
            this.tgActive.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgActive.ToolTipText = null;
            // 
            // btnColumns
            // 
            this.btnColumns.CausesValidation = false;
            this.btnColumns.Disabled = false;
            this.btnColumns.Hidden = false;
            this.btnColumns.Location = new Point(521, 106);
            this.btnColumns.Name = "btnColumns";
            this.btnColumns.SecurityKeyword = SecurityKey.None;
            this.btnColumns.Size = new Size(110, 24);
            this.btnColumns.TabIndex = 11;
            this.btnColumns.Text = "Columns...";
            this.btnColumns.ThemeName = "ControlDefault";
            this.btnColumns.ToolTipText = "";
            // 
            // btnPreview
            // 
            this.btnPreview.CausesValidation = false;
            this.btnPreview.Disabled = false;
            this.btnPreview.Hidden = false;
            this.btnPreview.Location = new Point(521, 136);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.SecurityKeyword = SecurityKey.None;
            this.btnPreview.Size = new Size(110, 24);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "Preview...";
            this.btnPreview.ThemeName = "ControlDefault";
            this.btnPreview.ToolTipText = "Preview the layout and adjust column widths.";
            // 
            // lblWorkspaceType
            // 
            this.lblWorkspaceType.AutoSize = false;
            this.lblWorkspaceType.ForeColor = Color.Black;
            this.lblWorkspaceType.Location = new Point(2, 29);
            this.lblWorkspaceType.Margin = new Padding(3, 3, 3, 0);
            this.lblWorkspaceType.Name = "lblWorkspaceType";
            this.lblWorkspaceType.Size = new Size(85, 20);
            this.lblWorkspaceType.TabIndex = 14;
            this.lblWorkspaceType.Text = "Data Type";
            this.lblWorkspaceType.TextAlignment = ContentAlignment.MiddleRight;
            this.lblWorkspaceType.ThemeName = "ControlDefault";
            this.lblWorkspaceType.ToolTipText = null;
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = false;
            this.lblReportType.ForeColor = Color.Black;
            this.lblReportType.Location = new Point(3, 3);
            this.lblReportType.Margin = new Padding(3, 3, 3, 0);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Size = new Size(85, 20);
            this.lblReportType.TabIndex = 11;
            this.lblReportType.Text = "Report Type";
            this.lblReportType.TextAlignment = ContentAlignment.MiddleRight;
            this.lblReportType.ThemeName = "ControlDefault";
            this.lblReportType.ToolTipText = null;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = false;
            this.lblFormat.ForeColor = Color.Black;
            this.lblFormat.Location = new Point(28, 2);
            this.lblFormat.Margin = new Padding(3, 3, 3, 0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(56, 20);
            this.lblFormat.TabIndex = 11;
            this.lblFormat.Text = "Format";
            this.lblFormat.TextAlignment = ContentAlignment.MiddleRight;
            this.lblFormat.ThemeName = "ControlDefault";
            this.lblFormat.ToolTipText = null;
            // 
            // ddWorkspaceType
            // 
            this.ddWorkspaceType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddWorkspaceType.AutoSize = false;
            this.ddWorkspaceType.DefaultItemsCountInDropDown = 20;
            this.ddWorkspaceType.Disabled = false;
            this.ddWorkspaceType.DropDownAnimationEnabled = true;
            this.ddWorkspaceType.Location = new Point(94, 29);
            this.ddWorkspaceType.MaxDropDownItems = 20;
            this.ddWorkspaceType.Name = "ddWorkspaceType";
            this.ddWorkspaceType.Size = new Size(125, 20);
            this.ddWorkspaceType.TabIndex = 4;
            this.ddWorkspaceType.ThemeName = "ControlDefault";
            this.ddWorkspaceType.ToolTipText = null;
            // 
            // ddReportType
            // 
            this.ddReportType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddReportType.AutoSize = false;
            this.ddReportType.DefaultItemsCountInDropDown = 20;
            this.ddReportType.Disabled = false;
            this.ddReportType.DropDownAnimationEnabled = true;
            this.ddReportType.Location = new Point(94, 3);
            this.ddReportType.MaxDropDownItems = 20;
            this.ddReportType.Name = "ddReportType";
            this.ddReportType.Size = new Size(125, 20);
            this.ddReportType.TabIndex = 0;
            this.ddReportType.ThemeName = "ControlDefault";
            this.ddReportType.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new Point(94, 81);
            this.tbReportTitle.MaxLength = 100;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new Size(349, 20);
            this.tbReportTitle.TabIndex = 6;
            this.tbReportTitle.ThemeName = "ControlDefault";
            this.tbReportTitle.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.ForeColor = Color.Black;
            this.lblReportTitle.Location = new Point(3, 81);
            this.lblReportTitle.Margin = new Padding(3, 3, 3, 0);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new Size(85, 20);
            this.lblReportTitle.TabIndex = 18;
            this.lblReportTitle.Text = "Default Title";
            this.lblReportTitle.TextAlignment = ContentAlignment.MiddleRight;
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // ddFormat
            // 
            this.ddFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddFormat.AutoSize = false;
            this.ddFormat.DefaultItemsCountInDropDown = 20;
            this.ddFormat.Disabled = false;
            this.ddFormat.DropDownAnimationEnabled = true;
            this.ddFormat.Location = new Point(91, 2);
            this.ddFormat.MaxDropDownItems = 20;
            this.ddFormat.Name = "ddFormat";
            this.ddFormat.Size = new Size(349, 20);
            this.ddFormat.TabIndex = 0;
            this.ddFormat.ThemeName = "ControlDefault";
            this.ddFormat.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new Point(503, 3);
            this.mtSeparatorHorz1.Margin = new Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new Size(3, 182);
            this.mtSeparatorHorz1.TabIndex = 28;
            // 
            // ddPaperKind
            // 
            this.ddPaperKind.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddPaperKind.AutoSize = false;
            this.ddPaperKind.DefaultItemsCountInDropDown = 20;
            this.ddPaperKind.Disabled = false;
            this.ddPaperKind.DropDownAnimationEnabled = true;
            this.ddPaperKind.Location = new Point(94, 107);
            this.ddPaperKind.MaxDropDownItems = 20;
            this.ddPaperKind.Name = "ddPaperKind";
            this.ddPaperKind.Size = new Size(139, 20);
            this.ddPaperKind.TabIndex = 7;
            this.ddPaperKind.ThemeName = "ControlDefault";
            this.ddPaperKind.ToolTipText = null;
            // 
            // ddOrientation
            // 
            this.ddOrientation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddOrientation.AutoSize = false;
            this.ddOrientation.DefaultItemsCountInDropDown = 20;
            this.ddOrientation.Disabled = false;
            this.ddOrientation.DropDownAnimationEnabled = true;
            this.ddOrientation.Location = new Point(318, 107);
            this.ddOrientation.MaxDropDownItems = 20;
            this.ddOrientation.Name = "ddOrientation";
            this.ddOrientation.Size = new Size(125, 20);
            this.ddOrientation.TabIndex = 8;
            this.ddOrientation.ThemeName = "ControlDefault";
            this.ddOrientation.ToolTipText = null;
            // 
            // pnlRosterOptions
            // 
            this.pnlRosterOptions.Controls.Add(this.lblRosterLayout);
            this.pnlRosterOptions.Controls.Add(this.ddRosterLayout);
            this.pnlRosterOptions.Location = new Point(228, 189);
            this.pnlRosterOptions.Name = "pnlRosterOptions";
            this.pnlRosterOptions.Size = new Size(249, 27);
            this.pnlRosterOptions.TabIndex = 2;
            // 
            // ddRosterLayout
            // 
            this.ddRosterLayout.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddRosterLayout.AutoSize = false;
            this.ddRosterLayout.DefaultItemsCountInDropDown = 20;
            this.ddRosterLayout.Disabled = false;
            this.ddRosterLayout.DropDownAnimationEnabled = true;
            this.ddRosterLayout.Location = new Point(53, 1);
            this.ddRosterLayout.MaxDropDownItems = 20;
            this.ddRosterLayout.Name = "ddRosterLayout";
            this.ddRosterLayout.Size = new Size(188, 20);
            this.ddRosterLayout.TabIndex = 0;
            this.ddRosterLayout.ThemeName = "ControlDefault";
            this.ddRosterLayout.ToolTipText = null;
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = false;
            this.lblOrientation.ForeColor = Color.Black;
            this.lblOrientation.Location = new Point(239, 107);
            this.lblOrientation.Margin = new Padding(3, 3, 3, 0);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new Size(73, 20);
            this.lblOrientation.TabIndex = 28;
            this.lblOrientation.Text = "Orientation";
            this.lblOrientation.TextAlignment = ContentAlignment.MiddleRight;
            this.lblOrientation.ThemeName = "ControlDefault";
            this.lblOrientation.ToolTipText = null;
            // 
            // lblPaper
            // 
            this.lblPaper.AutoSize = false;
            this.lblPaper.ForeColor = Color.Black;
            this.lblPaper.Location = new Point(33, 107);
            this.lblPaper.Margin = new Padding(3, 3, 3, 0);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Size = new Size(55, 20);
            this.lblPaper.TabIndex = 12;
            this.lblPaper.Text = "Paper";
            this.lblPaper.TextAlignment = ContentAlignment.MiddleRight;
            this.lblPaper.ThemeName = "ControlDefault";
            this.lblPaper.ToolTipText = null;
            // 
            // pnlFormatSettings
            // 
            this.pnlFormatSettings.Controls.Add(this.lblFormatDetails);
            this.pnlFormatSettings.Controls.Add(this.ddFormat);
            this.pnlFormatSettings.Controls.Add(this.lblFormat);
            this.pnlFormatSettings.Location = new Point(3, 131);
            this.pnlFormatSettings.Name = "pnlFormatSettings";
            this.pnlFormatSettings.Size = new Size(466, 52);
            this.pnlFormatSettings.TabIndex = 9;
            // 
            // lblFormatDetails
            // 
            this.lblFormatDetails.AutoSize = false;
            this.lblFormatDetails.Location = new Point(91, 28);
            this.lblFormatDetails.Name = "lblFormatDetails";
            this.lblFormatDetails.Size = new Size(349, 18);
            this.lblFormatDetails.TabIndex = 12;
            this.lblFormatDetails.Text = "Detail";
            this.lblFormatDetails.ThemeName = "ControlDefault";
            this.lblFormatDetails.ToolTipText = null;
            // 
            // lblReportId
            // 
            this.lblReportId.AutoSize = false;
            this.lblReportId.ForeColor = Color.DarkGray;
            this.lblReportId.Location = new Point(552, 165);
            this.lblReportId.Margin = new Padding(3, 3, 3, 0);
            this.lblReportId.Name = "lblReportId";
            this.lblReportId.Size = new Size(79, 18);
            this.lblReportId.TabIndex = 29;
            this.lblReportId.Text = "ReportId";
            this.lblReportId.TextAlignment = ContentAlignment.MiddleRight;
            this.lblReportId.ThemeName = "ControlDefault";
            this.lblReportId.ToolTipText = null;
            // 
            // tgShowReturnAddress
            // 
            this.tgShowReturnAddress.AllowAnimation = false;
            this.tgShowReturnAddress.Disabled = false;
            this.tgShowReturnAddress.Location = new Point(126, 1);
            this.tgShowReturnAddress.Name = "tgShowReturnAddress";
            this.tgShowReturnAddress.OffText = "NO";
            this.tgShowReturnAddress.OnText = "YES";
            this.tgShowReturnAddress.Size = new Size(50, 20);
            this.tgShowReturnAddress.SwitchElasticity = 0.2D;
            this.tgShowReturnAddress.TabIndex = 2;
            this.tgShowReturnAddress.ThemeName = "ControlDefault";
            this.tgShowReturnAddress.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowReturnAddress.ToolTipText = null;
            // 
            // lblShowReturnAddress
            // 
            this.lblShowReturnAddress.AutoSize = false;
            this.lblShowReturnAddress.ForeColor = Color.Black;
            this.lblShowReturnAddress.Location = new Point(1, 1);
            this.lblShowReturnAddress.Margin = new Padding(3, 3, 3, 0);
            this.lblShowReturnAddress.Name = "lblShowReturnAddress";
            this.lblShowReturnAddress.Size = new Size(120, 20);
            this.lblShowReturnAddress.TabIndex = 34;
            this.lblShowReturnAddress.Text = "Show Return Address";
            this.lblShowReturnAddress.TextAlignment = ContentAlignment.MiddleRight;
            this.lblShowReturnAddress.ThemeName = "ControlDefault";
            this.lblShowReturnAddress.ToolTipText = null;
            // 
            // btnLogo
            // 
            this.btnLogo.CausesValidation = false;
            this.btnLogo.Disabled = false;
            this.btnLogo.Hidden = false;
            this.btnLogo.Location = new Point(1, 1);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.SecurityKeyword = SecurityKey.None;
            this.btnLogo.Size = new Size(55, 24);
            this.btnLogo.TabIndex = 1;
            this.btnLogo.Text = "Logo...";
            this.btnLogo.ThemeName = "ControlDefault";
            this.btnLogo.ToolTipText = "";
            // 
            // pnlLogoCardOptions
            // 
            this.pnlLogoCardOptions.Controls.Add(this.btnLogo);
            this.pnlLogoCardOptions.Location = new Point(229, 218);
            this.pnlLogoCardOptions.Name = "pnlLogoCardOptions";
            this.pnlLogoCardOptions.Size = new Size(250, 27);
            this.pnlLogoCardOptions.TabIndex = 3;
            // 
            // pnlPostCardOptions
            // 
            this.pnlPostCardOptions.Controls.Add(this.tgShowReturnAddress);
            this.pnlPostCardOptions.Controls.Add(this.lblShowReturnAddress);
            this.pnlPostCardOptions.Location = new Point(225, 2);
            this.pnlPostCardOptions.Name = "pnlPostCardOptions";
            this.pnlPostCardOptions.Size = new Size(250, 27);
            this.pnlPostCardOptions.TabIndex = 1;
            // 
            // lblRosterLayout
            // 
            this.lblRosterLayout.AutoSize = false;
            this.lblRosterLayout.ForeColor = Color.Black;
            this.lblRosterLayout.Location = new Point(3, 1);
            this.lblRosterLayout.Margin = new Padding(3, 3, 3, 0);
            this.lblRosterLayout.Name = "lblRosterLayout";
            this.lblRosterLayout.Size = new Size(44, 20);
            this.lblRosterLayout.TabIndex = 12;
            this.lblRosterLayout.Text = "Layout";
            this.lblRosterLayout.TextAlignment = ContentAlignment.MiddleRight;
            this.lblRosterLayout.ThemeName = "ControlDefault";
            this.lblRosterLayout.ToolTipText = null;
            // 
            // UdfReportListChildUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ddPaperKind);
            this.Controls.Add(this.pnlPostCardOptions);
            this.Controls.Add(this.lblPaper);
            this.Controls.Add(this.ddOrientation);
            this.Controls.Add(this.pnlLogoCardOptions);
            this.Controls.Add(this.lblOrientation);
            this.Controls.Add(this.pnlRosterOptions);
            this.Controls.Add(this.lblReportId);
            this.Controls.Add(this.pnlFormatSettings);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.ddReportType);
            this.Controls.Add(this.ddWorkspaceType);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.lblWorkspaceType);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnColumns);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgActive);
            this.Controls.Add(this.tbReportName);
            this.Controls.Add(this.lblReportName);
            this.Name = "UdfReportListChildUserControl";
            this.Size = new Size(645, 188);
            ((System.ComponentModel.ISupportInitialize)(this.tbReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspaceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReportType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaperKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOrientation)).EndInit();
            this.pnlRosterOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddRosterLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrientation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaper)).EndInit();
            this.pnlFormatSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowReturnAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowReturnAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).EndInit();
            this.pnlLogoCardOptions.ResumeLayout(false);
            this.pnlPostCardOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblRosterLayout)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Its Text is checked by the only text validation rule, and it is rebound to ReportName on
        /// each record change.
        /// </summary>
        private MtTextBoxControl tbReportName;
        private MtLabel lblReportName;
        private MtLabel lblActive;
        private MtToggle tgActive;
        private MtButton btnColumns;
        private MtButton btnPreview;
        private MtLabel lblWorkspaceType;
        private MtLabel lblReportType;
        private MtLabel lblFormat;
        private MtComboBox ddWorkspaceType;
        private MtComboBox ddReportType;
        private MtTextBoxControl tbReportTitle;
        private MtLabel lblReportTitle;
        /// <summary>
        /// Filtered per report type in SourceVm_OnReportTypeChanged. Its selection is required only
        /// while pnlFormatSettings is visible.
        /// </summary>
        private MtComboBox ddFormat;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtComboBox ddPaperKind;
        private MtComboBox ddOrientation;
        private MtLabel lblPaper;
        /// <summary>
        /// Its Visible state follows IsFormatPanelVisible and gates the format validation rule.
        /// </summary>
        private System.Windows.Forms.Panel pnlFormatSettings;
        private MtLabel lblOrientation;
        private System.Windows.Forms.Panel pnlRosterOptions;
        /// <summary>
        /// Hidden in the constructor, but still bound one-way to ReportId for each record.
        /// </summary>
        private MtLabel lblReportId;
        private MtToggle tgShowReturnAddress;
        private MtLabel lblShowReturnAddress;
        private MtButton btnLogo;
        private MtLabelTitle lblFormatDetails;
        private System.Windows.Forms.Panel pnlLogoCardOptions;
        private System.Windows.Forms.Panel pnlPostCardOptions;
        private MtComboBox ddRosterLayout;
        private MtLabel lblRosterLayout;
    }
}

/*
 * Edits one column of a user-defined report through a UdfColumnsChildViewModel. InitializeStart
 * checks its arguments, builds the view model, hooks the line-limit event, runs Initialize, and
 * only then hooks record changes, buttons and tooltips. InitializeDataBindings binds the controls
 * that depend on the report or the view model alone. SourceVm_OnRecordToEditChanged tears down and
 * rebuilds every binding tied to the record being edited, including the shared Save button.
 * SourceVm and _saveCloseButtons are set in InitializeStart and read by every later handler, so
 * that method has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using prironor.Client.Reports.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.UserControls
{
    /// <summary>
    /// Derives from MtListMaintChildUserControl and inherits BindingService, VmSvcPkg and CheckArgs
    /// from it. The InitializeStart, InitializeDataBindings and record-change hooks are overridden
    /// here.
    /// </summary>
    public class UdfColumnsChildUserControl : MtListMaintChildUserControl
    {
        #region Fields

        /// <summary>
        /// Taken from args[0]. Its SaveButton is rebound to each record's IsDirty, and its cancel
        /// text follows the child edit mode.
        /// </summary>
        ISaveCloseButtonControl _saveCloseButtons;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        IContainer components;
        MtLabel lblGroup;
        MtToggle tgGroup;
        MtToggle tgHideHeading;
        MtLabel lblHideHeading;
        MtLabel lblColumnLevel;
        MtSpinControl scWidth;
        MtLabel lblWidth;
        MtLabel lblHideColumn;
        MtToggle tgHideColumn;
        MtLabel lblCalculate;
        MtComboBox ddCalculate;
        MtLabel lblArea;
        MtComboBox ddFieldName;
        MtComboBox ddFieldArea;
        MtLabel lblSortOrder;
        MtComboBox ddSortOrder;
        MtLabel lblColumnName;
        MtTextBoxControl tbHeadingName;
        MtLabel lblHeadingName;
        MtLabel lblAlignment;
        MtLabel lblCase;
        MtComboBox ddCase;
        MtComboBox ddAlignment;
        MtTextBoxControl tbPostText;
        MtTextBoxControl tbPreText;
        MtLabel lblPostText;
        MtLabel lblPreText;
        MtButton btnFontSettings;
        MtLabelTitle lblUnits;
        /// <summary>
        /// Its item list is narrowed by a FilterExpression on LineNumber, which
        /// SourceVm_MaxAvailableLinesChanged sets.
        /// </summary>
        MtComboBox ddLineNbr;
        MtLabel lblDescending;
        MtToggle tgDescending;
        /// <summary>
        /// Holds tgGroup, ddCalculate and their labels, so the Visible binding in
        /// InitializeDataBindings hides all four together.
        /// </summary>
        Panel pnlStdOnly;

        #endregion

        #region Constructors

        public UdfColumnsChildUserControl()
        {
            // Creates and lays out the controls only. Nothing is bound or hooked until
            // InitializeStart and the binding methods run.
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null until InitializeStart passes its argument check. Each binding and handler below
        /// reads it.
        /// </summary>
        UdfColumnsChildViewModel SourceVm { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// args must be, in this order, an ISaveCloseButtonControl and a
        /// ViewDataTDto&lt;UserReportDto&gt;. Any other input returns an invalid-argument error and
        /// builds no view model.
        /// </summary>
        protected override IResult InitializeStart( object[] args )
        {
            if ( !CheckArgs( args, new Type[] { typeof( ISaveCloseButtonControl ), typeof( ViewDataTDto<UserReportDto> ) } ) )
                return new AppErrorInvalidArg( GetType().Name, "Invalid parameter." );

            _saveCloseButtons = args[0] as ISaveCloseButtonControl;
            var vd = args[1] as ViewDataTDto<UserReportDto>;
            // A new view model is built on each call, and the handlers below are attached to that
            // instance only.
            SourceVm = new UdfColumnsChildViewModel( VmSvcPkg, vd.Value );
            // This handler is attached before Initialize runs, so a max-lines change raised during
            // initialization still filters the line list.
            SourceVm.OnMaxAvailableLinesChanged += SourceVm_MaxAvailableLinesChanged;

            var result = SourceVm.Initialize( this );
            // On error the result goes back unchanged, and the buttons and tooltips are not set
            // up.
            if ( result.IsError )
                return result;

            // The record-change handler is attached only after Initialize succeeds. On error, no
            // rebinding handler is left on the view model.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // SetupButtons adds handlers with no matching removal, so this point should be reached
            // once per control.
            SetupButtons();
            SetupTooltips();

            return result;
        }

        /// <summary>
        /// These bindings depend only on the report and the view model, not on the record being
        /// edited, so they are set once here. Bindings for the record are made in
        /// SourceVm_OnRecordToEditChanged.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // One-way, so the label shows the report's FormatUnits beside the width spinner and
            // never writes back. The designer text "in" is only its value before binding.
            BindingService.SetOneWay( lblUnits , "Text"     , SourceVm.ParentReportDto , () => SourceVm.ParentReportDto.FormatUnits );

            ddSortOrder.DisplayMember = "DisplayValueProperty";
            // The list is bound before the selection, so SelectedSortLevel is applied against
            // loaded items. Every combo box in this file keeps the same order.
            BindingService.Set( ddSortOrder , "DataSource" , SourceVm , () => SourceVm.SortLevelList , DataSourceUpdateMode.OnPropertyChanged , true );
            BindingService.Set( ddSortOrder , "SelectedValue" , SourceVm , () => SourceVm.SelectedSortLevel , DataSourceUpdateMode.OnPropertyChanged , true );

            ddAlignment.DisplayMember = "DisplayValueProperty";
            BindingService.Set( ddAlignment , "DataSource" , SourceVm , () => SourceVm.AlignmentList , DataSourceUpdateMode.OnPropertyChanged , true );
            BindingService.Set( ddAlignment , "SelectedValue" , SourceVm , () => SourceVm.SelectedAlignment , DataSourceUpdateMode.OnPropertyChanged , true );

            // Enabled follows IsLineNumberEnabled. The items themselves are narrowed separately by
            // the filter in SourceVm_MaxAvailableLinesChanged.
            BindingService.SetOneWay( ddLineNbr , "Enabled" , SourceVm , () => SourceVm.IsLineNumberEnabled );
            ddLineNbr.DisplayMember = "DisplayValueProperty";
            BindingService.Set( ddLineNbr , "DataSource" , SourceVm , () => SourceVm.LineNumberList , DataSourceUpdateMode.OnPropertyChanged , true );
            BindingService.Set( ddLineNbr , "SelectedValue" , SourceVm , () => SourceVm.SelectedLineNumber , DataSourceUpdateMode.OnPropertyChanged , true );

            // tgGroup and ddCalculate also get their own Visible bindings per record, so both
            // rules hide them on reports that are not standard.
            BindingService.SetOneWay( pnlStdOnly , "Visible" , SourceVm , () => SourceVm.IsStandardReport );

            // The whole panel is enabled only while the view model is in edit mode.
            BindingService.SetOneWay( this , "Enabled" , SourceVm , () => SourceVm.IsEditMode );

            return new Ok();
        }

        /// <summary>
        /// Every binding that targets a property of RecordToEdit is removed before new ones are
        /// made. Otherwise the controls would stay bound to the previous record and keep writing to
        /// it.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged( object sender , EventArgs e )
        {
            // The Save button's Enabled binding points at the old record's IsDirty, so it has to
            // be dropped along with the field controls.
            BindingService.Remove( _saveCloseButtons.SaveButton );
            // Each control bound in the block below is listed here, including those bound only to
            // view-model lists or flags. Every record change therefore starts from the same
            // unbound set, and a control added below needs a matching Remove here.
            BindingService.Remove( tbHeadingName );
            BindingService.Remove( tgHideColumn );
            BindingService.Remove( lblHideHeading );
            BindingService.Remove( tgHideHeading );
            BindingService.Remove( tgDescending );
            BindingService.Remove( tgGroup );
            BindingService.Remove( scWidth );
            BindingService.Remove( lblPreText );
            BindingService.Remove( tbPreText );
            BindingService.Remove( lblPostText );
            BindingService.Remove( tbPostText );
            BindingService.Remove( ddFieldArea );
            BindingService.Remove( ddFieldName );
            BindingService.Remove( ddCalculate );
            BindingService.Remove( ddCase );

            // With no record selected, the per-record controls are left unbound; the whole panel
            // is disabled through IsEditMode in that case.
            if ( SourceVm.RecordToEdit != null )
            {
                // OnPropertyChanged writes each keystroke to HeadingName at once rather than when
                // focus leaves the box.
                BindingService.Set( tbHeadingName , "Text" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.HeadingName , DataSourceUpdateMode.OnPropertyChanged , true );
                BindingService.Set( tgHideColumn , "Value" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsHideColumn , DataSourceUpdateMode.OnPropertyChanged , true );
                BindingService.Set( tgDescending , "Value" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsSortDescending , DataSourceUpdateMode.OnPropertyChanged , true );
                // The value stays within the spinner's two-decimal step and Maximum set in
                // InitializeComponent.
                BindingService.Set( scWidth , "Value" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.ColumnWidth , DataSourceUpdateMode.OnPropertyChanged , true );

                // Field area and field name stay locked while the column is linked to the
                // database.
                BindingService.SetOneWay( ddFieldArea , "Disabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsLinkedToDatabase );
                BindingService.SetOneWay( ddFieldName , "Disabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsLinkedToDatabase );

                // DisplayMember is set before DataSource so the list shows area names as soon as
                // the items load.
                ddFieldArea.DisplayMember = "AreaName";
                BindingService.Set( ddFieldArea , "DataSource" , SourceVm , () => SourceVm.FieldAreaList , DataSourceUpdateMode.OnPropertyChanged , true );
                // The selected area and field are held on the view model, not on the record. That
                // is why these lists and selections bind to SourceVm while their Disabled state
                // comes from RecordToEdit.
                BindingService.Set( ddFieldArea , "SelectedValue" , SourceVm , () => SourceVm.SelectedFieldArea , DataSourceUpdateMode.OnPropertyChanged , true );

                ddFieldName.DisplayMember = "ColumnDisplayName";
                BindingService.Set( ddFieldName , "DataSource" , SourceVm , () => SourceVm.FieldList , DataSourceUpdateMode.OnPropertyChanged , true );
                BindingService.Set( ddFieldName , "SelectedValue" , SourceVm , () => SourceVm.SelectedField , DataSourceUpdateMode.OnPropertyChanged , true );

                // Hide Heading, Group and Calculate are shown only on standard reports, which
                // matches the pnlStdOnly rule set in InitializeDataBindings.
                BindingService.SetOneWay( tgHideHeading , "Visible" , SourceVm , () => SourceVm.IsStandardReport );
                BindingService.SetOneWay( lblHideHeading , "Visible" , SourceVm , () => SourceVm.IsStandardReport );
                BindingService.Set( tgHideHeading , "Value" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsHideHeading , DataSourceUpdateMode.OnPropertyChanged , true );

                BindingService.SetOneWay( tgGroup , "Visible" , SourceVm , () => SourceVm.IsStandardReport );
                BindingService.Set( tgGroup , "Value" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsGroup , DataSourceUpdateMode.OnPropertyChanged , true );

                BindingService.SetOneWay( ddCalculate , "Visible" , SourceVm , () => SourceVm.IsStandardReport );
                // Calculate can be turned off per record, on top of being hidden on reports that
                // are not standard.
                BindingService.SetOneWay( ddCalculate , "Enabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsCalculationTypeEnabled );
                ddCalculate.DisplayMember = "DisplayValueProperty";
                BindingService.Set( ddCalculate , "DataSource" , SourceVm , () => SourceVm.CalculationTypeList , DataSourceUpdateMode.OnPropertyChanged , true );
                BindingService.Set( ddCalculate , "SelectedValue" , SourceVm , () => SourceVm.SelectedCalculationType , DataSourceUpdateMode.OnPropertyChanged , true );

                // Case is enabled only when the selected field holds text data.
                BindingService.SetOneWay( ddCase , "Enabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsTextData );
                ddCase.DisplayMember = "DisplayValueProperty";
                BindingService.Set( ddCase , "DataSource" , SourceVm , () => SourceVm.CaseList , DataSourceUpdateMode.OnPropertyChanged , true );
                BindingService.Set( ddCase , "SelectedValue" , SourceVm , () => SourceVm.SelectedCase , DataSourceUpdateMode.OnPropertyChanged , true );

                // The caption comes from PreTextLabel on the view model, so the designer text
                // "PreText" is only a default.
                BindingService.SetOneWay( lblPreText , "Text" , SourceVm , () => SourceVm.PreTextLabel );
                // Pre and post text are disabled while the column's data is hidden.
                BindingService.SetOneWay( tbPreText , "Disabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsHideColumn );
                BindingService.Set( tbPreText , "Text" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.PreText , DataSourceUpdateMode.OnPropertyChanged , true );

                // Post text and its label are shown or hidden together. Unlike the pre-text label,
                // the post-text label's text stays fixed.
                BindingService.SetOneWay( lblPostText , "Visible" , SourceVm , () => SourceVm.IsPostTextVisible );
                BindingService.SetOneWay( tbPostText , "Visible" , SourceVm , () => SourceVm.IsPostTextVisible );
                BindingService.SetOneWay( tbPostText , "Disabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsHideColumn );
                BindingService.Set( tbPostText , "Text" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.PostText , DataSourceUpdateMode.OnPropertyChanged , true );

                // Save is enabled only while the record has unsaved changes.
                BindingService.SetOneWay( _saveCloseButtons.SaveButton , "Enabled" , SourceVm.RecordToEdit , () => SourceVm.RecordToEdit.IsDirty );
            }
        }

        /// <summary>
        /// Hands the view model to the base class through its list-maintenance interface. It is
        /// null if InitializeStart has not yet passed its argument check.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        /// <summary>
        /// Handlers added here are never removed; this method is called once, from InitializeStart.
        /// </summary>
        void SetupButtons()
        {
            // The Cancel button's text follows edit mode each time the child record enters or
            // leaves it.
            SourceVm.OnChildRecordEditModeChanged += ( sender , args ) =>
            {
                // Reads _saveCloseButtons, which InitializeStart assigned before calling
                // SetupButtons.
                _saveCloseButtons.SetListMaintCancelText( args.IsEditMode );
            };

            // The click is forwarded to the view model, which owns the font settings. The designer
            // gives the button SecurityKey.None.
            btnFontSettings.ClickSecure += ( e , p ) =>
            {
                SourceVm.OpenFontSettings();
            };
        }

        /// <summary>
        /// The designer leaves ToolTipText null or empty on these controls, so the texts set here
        /// are the ones shown.
        /// </summary>
        void SetupTooltips()
        {
            tbPreText.ToolTipText = "Text to display immediately before the text in the field.";
            tbPostText.ToolTipText = "Text to display immediately after the text in the field.";
            scWidth.ToolTipText = "The exact width of the column. This is easier to set by resizing the column on the view preview, but you can use this setting to make minor adjustments, or make it match another column.";
            tbHeadingName.ToolTipText = "The text displayed for the column heading.\n\nThe heading is not shown on multiline reports like labels and cards;\nbut, it is shown on the Preview window, so a short name can help identify the field.";
        }

        /// <summary>
        /// Runs whenever the view model raises OnMaxAvailableLinesChanged, including while its
        /// Initialize is still running.
        /// </summary>
        void SourceVm_MaxAvailableLinesChanged( object sender , int maxLines )
        {
            // Any filter already applied to the line list is cleared before the new one is set, so
            // only one LineNumber limit is in effect at a time.
            if ( ddLineNbr.IsFilterActive )
                ddLineNbr.FilterExpression = null;

            // Only lines up to the report's current maximum can be picked. For example, if
            // maxLines is 3, lines 1, 2 and 3 stay in the list and 4 and above are hidden.
            ddLineNbr.FilterExpression = $"LineNumber <= {maxLines}";
        }

        #endregion

        #region Designer

        /// <summary>
        /// The components container is released only on a managed dispose, and the base dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// Each Mt control is wrapped in BeginInit and EndInit, and layout is suspended on the
        /// panel and the control, so the properties apply as one batch. tgGroup, ddCalculate and
        /// their labels are added to pnlStdOnly and not to this control. TabIndex values set the
        /// keyboard order, starting at ddLineNbr and ending at btnFontSettings.
        /// </summary>
        void InitializeComponent()
        {
            lblGroup = new MtLabel();
            tgGroup = new MtToggle();
            tgHideHeading = new MtToggle();
            lblHideHeading = new MtLabel();
            lblColumnLevel = new MtLabel();
            scWidth = new MtSpinControl();
            lblWidth = new MtLabel();
            lblHideColumn = new MtLabel();
            tgHideColumn = new MtToggle();
            lblCalculate = new MtLabel();
            ddCalculate = new MtComboBox();
            lblArea = new MtLabel();
            ddFieldName = new MtComboBox();
            ddFieldArea = new MtComboBox();
            lblSortOrder = new MtLabel();
            ddSortOrder = new MtComboBox();
            lblColumnName = new MtLabel();
            tbHeadingName = new MtTextBoxControl();
            lblHeadingName = new MtLabel();
            lblAlignment = new MtLabel();
            lblCase = new MtLabel();
            ddCase = new MtComboBox();
            ddAlignment = new MtComboBox();
            tbPostText = new MtTextBoxControl();
            tbPreText = new MtTextBoxControl();
            lblPostText = new MtLabel();
            lblPreText = new MtLabel();
            btnFontSettings = new MtButton();
            lblUnits = new MtLabelTitle();
            ddLineNbr = new MtComboBox();
            lblDescending = new MtLabel();
            tgDescending = new MtToggle();
            pnlStdOnly = new Panel();
            ( (ISupportInitialize)lblGroup ).BeginInit();
            ( (ISupportInitialize)tgGroup ).BeginInit();
            ( (ISupportInitialize)tgHideHeading ).BeginInit();
            ( (ISupportInitialize)lblHideHeading ).BeginInit();
            ( (ISupportInitialize)lblColumnLevel ).BeginInit();
            ( (ISupportInitialize)scWidth ).BeginInit();
            ( (ISupportInitialize)lblWidth ).BeginInit();
            ( (ISupportInitialize)lblHideColumn ).BeginInit();
            ( (ISupportInitialize)tgHideColumn ).BeginInit();
            ( (ISupportInitialize)lblCalculate ).BeginInit();
            ( (ISupportInitialize)ddCalculate ).BeginInit();
            ( (ISupportInitialize)lblArea ).BeginInit();
            ( (ISupportInitialize)ddFieldName ).BeginInit();
            ( (ISupportInitialize)ddFieldArea ).BeginInit();
            ( (ISupportInitialize)lblSortOrder ).BeginInit();
            ( (ISupportInitialize)ddSortOrder ).BeginInit();
            ( (ISupportInitialize)lblColumnName ).BeginInit();
            ( (ISupportInitialize)tbHeadingName ).BeginInit();
            ( (ISupportInitialize)lblHeadingName ).BeginInit();
            ( (ISupportInitialize)lblAlignment ).BeginInit();
            ( (ISupportInitialize)lblCase ).BeginInit();
            ( (ISupportInitialize)ddCase ).BeginInit();
            ( (ISupportInitialize)ddAlignment ).BeginInit();
            ( (ISupportInitialize)tbPostText ).BeginInit();
            ( (ISupportInitialize)tbPreText ).BeginInit();
            ( (ISupportInitialize)lblPostText ).BeginInit();
            ( (ISupportInitialize)lblPreText ).BeginInit();
            ( (ISupportInitialize)btnFontSettings ).BeginInit();
            ( (ISupportInitialize)lblUnits ).BeginInit();
            ( (ISupportInitialize)ddLineNbr ).BeginInit();
            ( (ISupportInitialize)lblDescending ).BeginInit();
            ( (ISupportInitialize)tgDescending ).BeginInit();
            pnlStdOnly.SuspendLayout();
            SuspendLayout();
            // 
            // lblGroup
            // 
            lblGroup.AutoSize = false;
            lblGroup.ForeColor = Color.Black;
            lblGroup.Location = new Point( 9, 3 );
            lblGroup.Margin = new Padding( 3, 3, 3, 0 );
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new Size( 76, 20 );
            lblGroup.TabIndex = 94;
            lblGroup.Text = "Add to Group";
            lblGroup.TextAlignment = ContentAlignment.MiddleRight;
            lblGroup.ThemeName = "ControlDefault";
            lblGroup.ToolTipText = null;
            // 
            // tgGroup
            // 
            tgGroup.AllowAnimation = false;
            tgGroup.Disabled = false;
            tgGroup.Location = new Point( 91, 3 );
            tgGroup.Name = "tgGroup";
            tgGroup.OffText = "NO";
            tgGroup.OnText = "YES";
            tgGroup.Size = new Size( 50, 20 );
            tgGroup.SwitchElasticity = 0.2;
            tgGroup.TabIndex = 0;
            tgGroup.ThemeName = "ControlDefault";
            tgGroup.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgGroup.ToolTipText = null;
            tgGroup.Value = false;
            // 
            // tgHideHeading
            // 
            tgHideHeading.AllowAnimation = false;
            tgHideHeading.Disabled = false;
            tgHideHeading.Location = new Point( 322, 82 );
            tgHideHeading.Name = "tgHideHeading";
            tgHideHeading.OffText = "NO";
            tgHideHeading.OnText = "YES";
            tgHideHeading.Size = new Size( 50, 20 );
            tgHideHeading.SwitchElasticity = 0.2;
            tgHideHeading.TabIndex = 4;
            tgHideHeading.ThemeName = "ControlDefault";
            tgHideHeading.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgHideHeading.ToolTipText = null;
            tgHideHeading.Value = false;
            // 
            // lblHideHeading
            // 
            lblHideHeading.AutoSize = false;
            lblHideHeading.ForeColor = Color.Black;
            lblHideHeading.Location = new Point( 278, 82 );
            lblHideHeading.Margin = new Padding( 3, 3, 3, 0 );
            lblHideHeading.Name = "lblHideHeading";
            lblHideHeading.Size = new Size( 38, 20 );
            lblHideHeading.TabIndex = 87;
            lblHideHeading.Text = "Hide";
            lblHideHeading.TextAlignment = ContentAlignment.MiddleRight;
            lblHideHeading.ThemeName = "ControlDefault";
            lblHideHeading.ToolTipText = null;
            // 
            // lblColumnLevel
            // 
            lblColumnLevel.AutoSize = false;
            lblColumnLevel.ForeColor = Color.Black;
            lblColumnLevel.Location = new Point( 3, 3 );
            lblColumnLevel.Margin = new Padding( 3, 3, 3, 0 );
            lblColumnLevel.Name = "lblColumnLevel";
            lblColumnLevel.Size = new Size( 85, 20 );
            lblColumnLevel.TabIndex = 93;
            lblColumnLevel.Text = "Line Number";
            lblColumnLevel.TextAlignment = ContentAlignment.MiddleRight;
            lblColumnLevel.ThemeName = "ControlDefault";
            lblColumnLevel.ToolTipText = null;
            // 
            // scWidth
            // 
            scWidth.AutoSize = false;
            scWidth.DecimalPlaces = 2;
            scWidth.Disabled = false;
            scWidth.Increment = new decimal( new int[] { 2, 0, 0, 65536 } );
            scWidth.Location = new Point( 497, 136 );
            scWidth.Maximum = new decimal( new int[] { 4500, 0, 0, 65536 } );
            scWidth.Name = "scWidth";
            scWidth.Size = new Size( 64, 20 );
            scWidth.TabIndex = 13;
            scWidth.TextAlignment = HorizontalAlignment.Right;
            scWidth.ToolTipText = null;
            // 
            // lblWidth
            // 
            lblWidth.AutoSize = false;
            lblWidth.ForeColor = Color.Black;
            lblWidth.Location = new Point( 440, 136 );
            lblWidth.Margin = new Padding( 3, 3, 3, 0 );
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new Size( 51, 20 );
            lblWidth.TabIndex = 92;
            lblWidth.Text = "Width";
            lblWidth.TextAlignment = ContentAlignment.MiddleRight;
            lblWidth.ThemeName = "ControlDefault";
            lblWidth.ToolTipText = null;
            // 
            // lblHideColumn
            // 
            lblHideColumn.AutoSize = false;
            lblHideColumn.ForeColor = Color.Black;
            lblHideColumn.Location = new Point( 406, 57 );
            lblHideColumn.Margin = new Padding( 3, 3, 3, 0 );
            lblHideColumn.Name = "lblHideColumn";
            lblHideColumn.Size = new Size( 85, 20 );
            lblHideColumn.TabIndex = 90;
            lblHideColumn.Text = "Hide Data";
            lblHideColumn.TextAlignment = ContentAlignment.MiddleRight;
            lblHideColumn.ThemeName = "ControlDefault";
            lblHideColumn.ToolTipText = null;
            // 
            // tgHideColumn
            // 
            tgHideColumn.AllowAnimation = false;
            tgHideColumn.Disabled = false;
            tgHideColumn.Location = new Point( 497, 57 );
            tgHideColumn.Name = "tgHideColumn";
            tgHideColumn.OffText = "NO";
            tgHideColumn.OnText = "YES";
            tgHideColumn.Size = new Size( 50, 20 );
            tgHideColumn.SwitchElasticity = 0.2;
            tgHideColumn.TabIndex = 10;
            tgHideColumn.ThemeName = "ControlDefault";
            tgHideColumn.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgHideColumn.ToolTipText = null;
            tgHideColumn.Value = false;
            // 
            // lblCalculate
            // 
            lblCalculate.AutoSize = false;
            lblCalculate.ForeColor = Color.Black;
            lblCalculate.Location = new Point( 17, 29 );
            lblCalculate.Margin = new Padding( 3, 3, 3, 0 );
            lblCalculate.Name = "lblCalculate";
            lblCalculate.Size = new Size( 68, 20 );
            lblCalculate.TabIndex = 82;
            lblCalculate.Text = "Calculate";
            lblCalculate.TextAlignment = ContentAlignment.MiddleRight;
            lblCalculate.ThemeName = "ControlDefault";
            lblCalculate.ToolTipText = null;
            // 
            // ddCalculate
            // 
            ddCalculate.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddCalculate.AutoSize = false;
            ddCalculate.DefaultItemsCountInDropDown = 20;
            ddCalculate.Disabled = false;
            ddCalculate.DropDownAnimationEnabled = true;
            ddCalculate.Location = new Point( 91, 29 );
            ddCalculate.MaxDropDownItems = 20;
            ddCalculate.Name = "ddCalculate";
            ddCalculate.Size = new Size( 95, 20 );
            ddCalculate.TabIndex = 1;
            ddCalculate.ThemeName = "ControlDefault";
            ddCalculate.ToolTipText = null;
            // 
            // lblArea
            // 
            lblArea.AutoSize = false;
            lblArea.ForeColor = Color.Black;
            lblArea.Location = new Point( 3, 29 );
            lblArea.Margin = new Padding( 3, 3, 3, 0 );
            lblArea.Name = "lblArea";
            lblArea.Size = new Size( 85, 20 );
            lblArea.TabIndex = 80;
            lblArea.Text = "Field Area";
            lblArea.TextAlignment = ContentAlignment.MiddleRight;
            lblArea.ThemeName = "ControlDefault";
            lblArea.ToolTipText = null;
            // 
            // ddFieldName
            // 
            ddFieldName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddFieldName.AutoSize = false;
            ddFieldName.DefaultItemsCountInDropDown = 20;
            ddFieldName.Disabled = false;
            ddFieldName.DropDownAnimationEnabled = true;
            ddFieldName.Location = new Point( 94, 56 );
            ddFieldName.MaxDropDownItems = 20;
            ddFieldName.Name = "ddFieldName";
            ddFieldName.Size = new Size( 222, 20 );
            ddFieldName.TabIndex = 2;
            ddFieldName.ThemeName = "ControlDefault";
            ddFieldName.ToolTipText = null;
            // 
            // ddFieldArea
            // 
            ddFieldArea.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddFieldArea.AutoSize = false;
            ddFieldArea.DefaultItemsCountInDropDown = 20;
            ddFieldArea.Disabled = false;
            ddFieldArea.DropDownAnimationEnabled = true;
            ddFieldArea.Location = new Point( 94, 29 );
            ddFieldArea.MaxDropDownItems = 20;
            ddFieldArea.Name = "ddFieldArea";
            ddFieldArea.Size = new Size( 142, 20 );
            ddFieldArea.TabIndex = 1;
            ddFieldArea.ThemeName = "ControlDefault";
            ddFieldArea.ToolTipText = null;
            // 
            // lblSortOrder
            // 
            lblSortOrder.AutoSize = false;
            lblSortOrder.ForeColor = Color.Black;
            lblSortOrder.Location = new Point( 406, 5 );
            lblSortOrder.Margin = new Padding( 3, 3, 3, 0 );
            lblSortOrder.Name = "lblSortOrder";
            lblSortOrder.Size = new Size( 85, 20 );
            lblSortOrder.TabIndex = 77;
            lblSortOrder.Text = "Sort";
            lblSortOrder.TextAlignment = ContentAlignment.MiddleRight;
            lblSortOrder.ThemeName = "ControlDefault";
            lblSortOrder.ToolTipText = null;
            // 
            // ddSortOrder
            // 
            ddSortOrder.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddSortOrder.AutoSize = false;
            ddSortOrder.DefaultItemsCountInDropDown = 20;
            ddSortOrder.Disabled = false;
            ddSortOrder.DropDownAnimationEnabled = true;
            ddSortOrder.Location = new Point( 497, 5 );
            ddSortOrder.MaxDropDownItems = 20;
            ddSortOrder.Name = "ddSortOrder";
            ddSortOrder.Size = new Size( 95, 20 );
            ddSortOrder.TabIndex = 8;
            ddSortOrder.ThemeName = "ControlDefault";
            ddSortOrder.ToolTipText = null;
            // 
            // lblColumnName
            // 
            lblColumnName.AutoSize = false;
            lblColumnName.ForeColor = Color.Black;
            lblColumnName.Location = new Point( 3, 56 );
            lblColumnName.Margin = new Padding( 3, 3, 3, 0 );
            lblColumnName.Name = "lblColumnName";
            lblColumnName.Size = new Size( 85, 20 );
            lblColumnName.TabIndex = 75;
            lblColumnName.Text = "Field Name";
            lblColumnName.TextAlignment = ContentAlignment.MiddleRight;
            lblColumnName.ThemeName = "ControlDefault";
            lblColumnName.ToolTipText = null;
            // 
            // tbHeadingName
            // 
            tbHeadingName.Disabled = false;
            tbHeadingName.IsReadOnlyMt = false;
            tbHeadingName.Location = new Point( 94, 82 );
            tbHeadingName.MaxLength = 50;
            tbHeadingName.Name = "tbHeadingName";
            tbHeadingName.ShowNullText = true;
            tbHeadingName.Size = new Size( 178, 20 );
            tbHeadingName.TabIndex = 3;
            tbHeadingName.ThemeName = "ControlDefault";
            tbHeadingName.ToolTipText = null;
            // 
            // lblHeadingName
            // 
            lblHeadingName.AutoSize = false;
            lblHeadingName.ForeColor = Color.Black;
            lblHeadingName.Location = new Point( 3, 82 );
            lblHeadingName.Margin = new Padding( 3, 3, 3, 0 );
            lblHeadingName.Name = "lblHeadingName";
            lblHeadingName.Size = new Size( 85, 20 );
            lblHeadingName.TabIndex = 74;
            lblHeadingName.Text = "Heading Text";
            lblHeadingName.TextAlignment = ContentAlignment.MiddleRight;
            lblHeadingName.ThemeName = "ControlDefault";
            lblHeadingName.ToolTipText = null;
            // 
            // lblAlignment
            // 
            lblAlignment.AutoSize = false;
            lblAlignment.ForeColor = Color.Black;
            lblAlignment.Location = new Point( 429, 84 );
            lblAlignment.Margin = new Padding( 3, 3, 3, 0 );
            lblAlignment.Name = "lblAlignment";
            lblAlignment.Size = new Size( 62, 20 );
            lblAlignment.TabIndex = 90;
            lblAlignment.Text = "Alignment";
            lblAlignment.TextAlignment = ContentAlignment.MiddleRight;
            lblAlignment.ThemeName = "ControlDefault";
            lblAlignment.ToolTipText = null;
            // 
            // lblCase
            // 
            lblCase.AutoSize = false;
            lblCase.ForeColor = Color.Black;
            lblCase.Location = new Point( 416, 110 );
            lblCase.Margin = new Padding( 3, 3, 3, 0 );
            lblCase.Name = "lblCase";
            lblCase.Size = new Size( 75, 20 );
            lblCase.TabIndex = 89;
            lblCase.Text = "Case";
            lblCase.TextAlignment = ContentAlignment.MiddleRight;
            lblCase.ThemeName = "ControlDefault";
            lblCase.ToolTipText = null;
            // 
            // ddCase
            // 
            ddCase.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddCase.AutoSize = false;
            ddCase.DefaultItemsCountInDropDown = 20;
            ddCase.Disabled = false;
            ddCase.DropDownAnimationEnabled = true;
            ddCase.Location = new Point( 497, 110 );
            ddCase.MaxDropDownItems = 20;
            ddCase.Name = "ddCase";
            ddCase.Size = new Size( 95, 20 );
            ddCase.TabIndex = 12;
            ddCase.ThemeName = "ControlDefault";
            ddCase.ToolTipText = null;
            // 
            // ddAlignment
            // 
            ddAlignment.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddAlignment.AutoSize = false;
            ddAlignment.DefaultItemsCountInDropDown = 20;
            ddAlignment.Disabled = false;
            ddAlignment.DropDownAnimationEnabled = true;
            ddAlignment.Location = new Point( 497, 84 );
            ddAlignment.MaxDropDownItems = 20;
            ddAlignment.Name = "ddAlignment";
            ddAlignment.Size = new Size( 95, 20 );
            ddAlignment.TabIndex = 11;
            ddAlignment.ThemeName = "ControlDefault";
            ddAlignment.ToolTipText = null;
            // 
            // tbPostText
            // 
            tbPostText.Disabled = false;
            tbPostText.IsReadOnlyMt = false;
            tbPostText.Location = new Point( 94, 134 );
            tbPostText.MaxLength = 100;
            tbPostText.Name = "tbPostText";
            tbPostText.ShowNullText = true;
            tbPostText.Size = new Size( 222, 20 );
            tbPostText.TabIndex = 6;
            tbPostText.ThemeName = "ControlDefault";
            tbPostText.ToolTipText = null;
            // 
            // tbPreText
            // 
            tbPreText.Disabled = false;
            tbPreText.IsReadOnlyMt = false;
            tbPreText.Location = new Point( 94, 108 );
            tbPreText.MaxLength = 40;
            tbPreText.Name = "tbPreText";
            tbPreText.ShowNullText = true;
            tbPreText.Size = new Size( 222, 20 );
            tbPreText.TabIndex = 5;
            tbPreText.ThemeName = "ControlDefault";
            tbPreText.ToolTipText = null;
            // 
            // lblPostText
            // 
            lblPostText.AutoSize = false;
            lblPostText.ForeColor = Color.Black;
            lblPostText.Location = new Point( 30, 134 );
            lblPostText.Margin = new Padding( 3, 3, 3, 0 );
            lblPostText.Name = "lblPostText";
            lblPostText.Size = new Size( 58, 20 );
            lblPostText.TabIndex = 94;
            lblPostText.Text = "PostText";
            lblPostText.TextAlignment = ContentAlignment.MiddleRight;
            lblPostText.ThemeName = "ControlDefault";
            lblPostText.ToolTipText = null;
            // 
            // lblPreText
            // 
            lblPreText.AutoSize = false;
            lblPreText.ForeColor = Color.Black;
            lblPreText.Location = new Point( 30, 108 );
            lblPreText.Margin = new Padding( 3, 3, 3, 0 );
            lblPreText.Name = "lblPreText";
            lblPreText.Size = new Size( 58, 20 );
            lblPreText.TabIndex = 93;
            lblPreText.Text = "PreText";
            lblPreText.TextAlignment = ContentAlignment.MiddleRight;
            lblPreText.ThemeName = "ControlDefault";
            lblPreText.ToolTipText = null;
            // 
            // btnFontSettings
            // 
            btnFontSettings.CausesValidation = false;
            btnFontSettings.Disabled = false;
            btnFontSettings.Hidden = false;
            btnFontSettings.Location = new Point( 497, 183 );
            btnFontSettings.Name = "btnFontSettings";
            btnFontSettings.SecurityKeyword = SecurityKey.None;
            btnFontSettings.Size = new Size( 110, 24 );
            btnFontSettings.TabIndex = 14;
            btnFontSettings.Text = "Font...";
            btnFontSettings.ThemeName = "ControlDefault";
            btnFontSettings.ToolTipText = "";
            // 
            // lblUnits
            // 
            lblUnits.AutoSize = false;
            lblUnits.Location = new Point( 567, 137 );
            lblUnits.Name = "lblUnits";
            lblUnits.Size = new Size( 32, 18 );
            lblUnits.TabIndex = 95;
            lblUnits.Text = "in";
            lblUnits.ThemeName = "ControlDefault";
            lblUnits.ToolTipText = null;
            // 
            // ddLineNbr
            // 
            ddLineNbr.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddLineNbr.AutoSize = false;
            ddLineNbr.DefaultItemsCountInDropDown = 20;
            ddLineNbr.Disabled = false;
            ddLineNbr.DropDownAnimationEnabled = true;
            ddLineNbr.Location = new Point( 94, 3 );
            ddLineNbr.MaxDropDownItems = 20;
            ddLineNbr.Name = "ddLineNbr";
            ddLineNbr.Size = new Size( 95, 20 );
            ddLineNbr.TabIndex = 0;
            ddLineNbr.ThemeName = "ControlDefault";
            ddLineNbr.ToolTipText = null;
            // 
            // lblDescending
            // 
            lblDescending.AutoSize = false;
            lblDescending.ForeColor = Color.Black;
            lblDescending.Location = new Point( 482, 31 );
            lblDescending.Margin = new Padding( 3, 3, 3, 0 );
            lblDescending.Name = "lblDescending";
            lblDescending.Size = new Size( 54, 20 );
            lblDescending.TabIndex = 76;
            lblDescending.Text = "Reverse";
            lblDescending.TextAlignment = ContentAlignment.MiddleRight;
            lblDescending.ThemeName = "ControlDefault";
            lblDescending.ToolTipText = null;
            // 
            // tgDescending
            // 
            tgDescending.AllowAnimation = false;
            tgDescending.Disabled = false;
            tgDescending.Location = new Point( 542, 31 );
            tgDescending.Name = "tgDescending";
            tgDescending.OffText = "NO";
            tgDescending.OnText = "YES";
            tgDescending.Size = new Size( 50, 20 );
            tgDescending.SwitchElasticity = 0.2;
            tgDescending.TabIndex = 9;
            tgDescending.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgDescending.ToolTipText = null;
            tgDescending.Value = false;
            // 
            // pnlStdOnly
            // 
            pnlStdOnly.Controls.Add( tgGroup );
            pnlStdOnly.Controls.Add( lblCalculate );
            pnlStdOnly.Controls.Add( ddCalculate );
            pnlStdOnly.Controls.Add( lblGroup );
            pnlStdOnly.Location = new Point( 3, 157 );
            pnlStdOnly.Name = "pnlStdOnly";
            pnlStdOnly.Size = new Size( 269, 52 );
            pnlStdOnly.TabIndex = 7;
            // 
            // UdfColumnsChildUserControl
            // 
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add( pnlStdOnly );
            Controls.Add( ddLineNbr );
            Controls.Add( lblUnits );
            Controls.Add( btnFontSettings );
            Controls.Add( lblPreText );
            Controls.Add( tgDescending );
            Controls.Add( lblDescending );
            Controls.Add( lblPostText );
            Controls.Add( lblArea );
            Controls.Add( tbPreText );
            Controls.Add( lblHeadingName );
            Controls.Add( ddSortOrder );
            Controls.Add( tbPostText );
            Controls.Add( lblColumnName );
            Controls.Add( tbHeadingName );
            Controls.Add( ddAlignment );
            Controls.Add( lblSortOrder );
            Controls.Add( lblAlignment );
            Controls.Add( ddCase );
            Controls.Add( ddFieldArea );
            Controls.Add( lblCase );
            Controls.Add( ddFieldName );
            Controls.Add( tgHideHeading );
            Controls.Add( tgHideColumn );
            Controls.Add( lblHideHeading );
            Controls.Add( lblHideColumn );
            Controls.Add( lblColumnLevel );
            Controls.Add( lblWidth );
            Controls.Add( scWidth );
            Name = "UdfColumnsChildUserControl";
            Size = new Size( 617, 217 );
            ( (ISupportInitialize)lblGroup ).EndInit();
            ( (ISupportInitialize)tgGroup ).EndInit();
            ( (ISupportInitialize)tgHideHeading ).EndInit();
            ( (ISupportInitialize)lblHideHeading ).EndInit();
            ( (ISupportInitialize)lblColumnLevel ).EndInit();
            ( (ISupportInitialize)scWidth ).EndInit();
            ( (ISupportInitialize)lblWidth ).EndInit();
            ( (ISupportInitialize)lblHideColumn ).EndInit();
            ( (ISupportInitialize)tgHideColumn ).EndInit();
            ( (ISupportInitialize)lblCalculate ).EndInit();
            ( (ISupportInitialize)ddCalculate ).EndInit();
            ( (ISupportInitialize)lblArea ).EndInit();
            ( (ISupportInitialize)ddFieldName ).EndInit();
            ( (ISupportInitialize)ddFieldArea ).EndInit();
            ( (ISupportInitialize)lblSortOrder ).EndInit();
            ( (ISupportInitialize)ddSortOrder ).EndInit();
            ( (ISupportInitialize)lblColumnName ).EndInit();
            ( (ISupportInitialize)tbHeadingName ).EndInit();
            ( (ISupportInitialize)lblHeadingName ).EndInit();
            ( (ISupportInitialize)lblAlignment ).EndInit();
            ( (ISupportInitialize)lblCase ).EndInit();
            ( (ISupportInitialize)ddCase ).EndInit();
            ( (ISupportInitialize)ddAlignment ).EndInit();
            ( (ISupportInitialize)tbPostText ).EndInit();
            ( (ISupportInitialize)tbPreText ).EndInit();
            ( (ISupportInitialize)lblPostText ).EndInit();
            ( (ISupportInitialize)lblPreText ).EndInit();
            ( (ISupportInitialize)btnFontSettings ).EndInit();
            ( (ISupportInitialize)lblUnits ).EndInit();
            ( (ISupportInitialize)ddLineNbr ).EndInit();
            ( (ISupportInitialize)lblDescending ).EndInit();
            ( (ISupportInitialize)tgDescending ).EndInit();
            pnlStdOnly.ResumeLayout( false );
            ResumeLayout( false );
        }

        #endregion
    }
}

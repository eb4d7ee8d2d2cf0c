/*
 * Provides the Backup Database tool page, whose logic lives in a BackupDatabaseViewModel that the
 * control builds and binds to. When the host starts the tool, InitializeStart creates the
 * viewmodel with a directory service taken from MEF and attaches the button handlers on the first
 * successful start, and only resets the viewmodel on later starts. InitializeDataBindings ties the
 * inputs, the profile drop-down, the last-backup label, the Run button's Enabled state and the
 * result area to that viewmodel. It needs SourceVm already set, so it must come after a start.
 * InitializeValidation adds four IsActive-gated rules. Clicks on Run and Browse are passed to the
 * viewmodel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.DatabaseToolkit.ViewModels;

namespace prironor.DatabaseToolkit.UserControls
{
    /// <summary>
    /// Exported through MEF so the host can obtain this tool page from the container rather than
    /// construct it directly.
    /// </summary>
    [Export]

    // --------------------------------------- CLASS DEFINITIONS --------------------------------------- \\

    public class BackupDatabaseUserControl
        : ToolkitUserControlBase
    {

        // ******************************* [CONSTRUCTORS] ******************************* \\

        public BackupDatabaseUserControl()
            : base( ToolkitToolType.BackupDatabase )
        {
            // Must run first, because every later line in the constructor and every method below
            // uses the controls it creates, and they are null before it runs.
            this.InitializeComponent();
            this.SetTransparentBackground();
            // Run stays off until InitializeDataBindings ties Enabled to IsRunToolAllowed, so it
            // cannot be clicked before a viewmodel exists.
            this.btnRun.Enabled = false;
        }

        // ******************************* [DEFINITIONS] ******************************* \\

        // Property Definitions
        private bool IsInitComplete { get; set; }

        // ******************************** [PUBLICS] ******************************** \\


        public override IToolkitViewModel GetToolViewModel()
        {
            // Null until the first start. SourceVm is assigned before Initialize is called, so
            // after a failed start it holds the viewmodel that failed, and the next start replaces
            // it.
            return this.SourceVm;
        }

        // ******************************* [PROTECTEDS] ******************************* \\

        protected override IResult InitializeStart( object[] args )
        {
            //----- Initialize the Viewmodel -----\\
            if( this.IsInitComplete == false )
            {
                // The viewmodel is built only once per control instance; later starts reuse it and
                // only reset it.
                var directoryService = MefService.GetExportedValue<IDirectoryService>();
                // The service package and login data come from the base class, and the viewmodel
                // is created with them.
                this.SourceVm = new BackupDatabaseViewModel( this.VmSvcPkg, directoryService, this.LoginData );
                // The viewmodel receives this control. Its result decides whether setup continues.
                var result = this.SourceVm.Initialize(this );
                // IsInitComplete is still false on this early return, so the next start tries the
                // whole setup again.
                if( result.IsError == true )
                    return result;

                // Setup buttons
                this.RunButton = this.btnRun;
                // Runs only on the first successful start, so the click handlers are attached
                // exactly once; calling it on every start would run the backup once per
                // attachment.
                this.SetupButtons();

                // Set last, so it only becomes true once the viewmodel and buttons are fully set
                // up.
                this.IsInitComplete = true;
            }
            // When cancelled and start comes here again, need to reset this so it doesn't close automatically.
            else
                this.SourceVm.ResetTool();

            // Clear selection
            this.ddDatabaseProfile.SelectedIndex = -1;

            // Both the first start and a repeated start end here with the same Ok, so the caller
            // cannot tell them apart.
            return new Ok();
        }
        protected override IResult InitializeDataBindings()
        {
            // If bindings are set up before any start, SourceVm is null, the cast below also gives
            // null, and the method returns the error instead of throwing.
            IToolkitViewModel vmTmp = this.SourceVm;
            // SourceVm is typed as the shared interface; the cast is needed to reach the
            // backup-specific settings and lists bound below.
            var vm = vmTmp as BackupDatabaseViewModel;
            if( vm == null )
                return new AppError( "Invalid viewmodel." );

            //--------------- BIND SPs -----------------\\
            BindingService.Set( this.tbBackupTo, "Text", vm.BackupSettings, () => vm.BackupSettings.SelectedBackupDirectory );
            BindingService.Set( this.tbBackupFileName, "Text", vm.BackupSettings, () => vm.BackupSettings.SelectedBackupFileName );
            BindingService.Set( this.pbBrowse, "Image", vm.BackupSettings, () => vm.BackupSettings.BrowseIcon ); 
            BindingService.SetOneWay( this.lblLastBackupDate, "Text", vm.BackupSettings, () => vm.BackupSettings.LastBackupDate );

            //------------------- BIND VM -------------------\\
            BindingService.SetOneWay( this.btnRun, "Enabled", vm, () => vm.IsRunToolAllowed );

            //--------------- BIND DD Profiles -----------------\\
            BindingService.Set( this.ddDatabaseProfile, "DataSource", vm, () => vm.DatabaseProfileList );
            // Each DatabaseProfileDto shows its ProfileName. nameof keeps this string in step if
            // the property is renamed.
            this.ddDatabaseProfile.DisplayMember = nameof( DatabaseProfileDto.ProfileName );
            BindingService.Set( this.ddDatabaseProfile, "SelectedValue", vm, () => vm.SelectedDatabaseProfile );
            // This prompt is shown while nothing is selected, which is the state after
            // InitializeStart sets SelectedIndex to -1.
            this.ddDatabaseProfile.NullText = "Choose...";

            //--------------- RESULTS/ERROR MESSAGES -------------\\
            BindingService.Set( this.lblResultMessage, "Visible", this.SourceVm, () => this.SourceVm.IsResultsVisible );
            BindingService.Set( this.pbResultImage, "Visible", this.SourceVm, () => this.SourceVm.IsResultsVisible );
            BindingService.Set( this.lblResultMessage, "Text", this.SourceVm, () => this.SourceVm.ResultMessage );
            BindingService.Set( this.pbResultImage, "Image", this.SourceVm, () => this.SourceVm.ResultImage );

            return new Ok();
        }
        /// <summary>
        /// Rules are appended to the caller's list. A test returns true when its input is valid.
        /// Every test passes while IsActive is false, so an inactive tool reports no errors.
        /// </summary>
        protected override IResult InitializeValidation( ref List<ValidationRule> rules )
        {
            // The filename does not end in .sql - ERROR
            var tmpRule = new ValidationRule
            {
                TargetControl = this.tbBackupFileName,
                ErrorMessage = "The backup filename should end with '.sql'.",
                ValidationTest = () =>
                {
                    // The rule only applies while the tool is active. An empty name passes here so
                    // that only the "Please enter a value." rule reports it. EndsWith is
                    // case-sensitive, so "backup.SQL" fails this rule.
                    if( this.IsActive == true && string.IsNullOrEmpty( this.tbBackupFileName.Text ) == false && this.tbBackupFileName.Text.EndsWith( ".sql" ) == false )
                        return false;
                    else
                        return true;
                }
            };
            rules.Add( tmpRule );

            // The filename is empty - ERROR
            tmpRule = new ValidationRule
            {
                TargetControl = this.tbBackupFileName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // This rule and the ".sql" rule never fail together: one needs an empty name,
                    // the other a non-empty one.
                    if( this.IsActive == true && string.IsNullOrEmpty( this.tbBackupFileName.Text ) == true )
                        return false;
                    else
                        return true;
                }
            };
            // Added after the ".sql" rule. Both rules target the same text box.
            rules.Add( tmpRule );

            // The db profile is not selected - ERROR
            tmpRule = new ValidationRule
            {
                TargetControl = this.ddDatabaseProfile,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // SelectedItem stays null after the selection is cleared on each start, so
                    // this rule fails until a profile is chosen.
                    if( this.IsActive == true && this.ddDatabaseProfile.SelectedItem == ( null ) )
                        return false;
                    else
                        return true;
                }
            };
            // This rule reads the control's SelectedItem, not the viewmodel's
            // SelectedDatabaseProfile.
            rules.Add( tmpRule );

            // The path field is empty - ERROR
            tmpRule = new ValidationRule
            {
                TargetControl = this.tbBackupTo,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only emptiness is checked here. A folder path that does not exist still
                    // passes this rule.
                    if( this.IsActive == true && string.IsNullOrEmpty( this.tbBackupTo.Text ) == true )
                        return false;
                    else
                        return true;
                }
            };
            rules.Add( tmpRule );


            // The method always returns Ok, because building the rules has no failing step.
            return new Ok();
        }


        // ******************************* [PRIVATES] ******************************* \\

        private void SetupButtons()
        {
            // The lambda's parameters are the sender and the event args. Neither is used.
            this.btnRun.Click += ( e, p ) => 
            {
                // The click handler does not run the validation rules itself; whether the tool may
                // run is left to the viewmodel.
                this.SourceVm.RunTool();
            };

            // Cast to correct viewmodel
            IToolkitViewModel vmTemp = this.SourceVm;
            // If the cast fails, Browse gets no handler and no tooltip, and the folder can only be
            // typed in.
            var vm = vmTemp as BackupDatabaseViewModel;
            // The cast uses the same pattern as InitializeDataBindings, because BrowseForFolder is
            // only on the concrete viewmodel.
            if( vm != null )
            {
                // The handler keeps the cast viewmodel created at first start; this is valid
                // because the viewmodel is never replaced afterwards.
                this.pbBrowse.Click += ( e, p ) => { vm.BrowseForFolder(); };
                // The tooltip is set here rather than in the designer, where it is empty, so it
                // only appears when the Browse handler is attached.
                this.pbBrowse.ToolTipText = "Choose Folder";
            }

        }


    #region WINDOW DESIGNER FUNCTIONS


    // --------------------------------------- DESIGNER STUFF --------------------------------------- \\

    protected override void Dispose(bool disposing)
    {
      // components owns the ToolTip created in InitializeComponent, so disposing the container
      // disposes it as well.
      if (disposing && (components != null))
      {
                components.Dispose();
      }
      base.Dispose(disposing);
    }

        /// <summary>
        /// Lays out the page at fixed pixel positions. AutoScaleMode is None, so nothing rescales
        /// with font or DPI. TabIndex 0 to 3 sets the keyboard order: profile, folder, file name,
        /// Run. The other controls have indices from 18 up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupDatabaseUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRun = new prironor.Shared.CustomControls.MtButton();
            this.ddDatabaseProfile = new prironor.Shared.CustomControls.MtComboBox();
            this.tbBackupTo = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbBackupFileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.pbBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            this.lblDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            this.lblBackupTo = new prironor.Shared.CustomControls.MtLabel();
            this.lblBackupFileName = new prironor.Shared.CustomControls.MtLabel();
            this.lblLastBackupDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.pbResultImage = new prironor.Shared.CustomControls.MtImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBackupTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBackupFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastBackupDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.CausesValidation = false;
            this.btnRun.Disabled = false;
            this.btnRun.Hidden = false;
            this.btnRun.Location = new System.Drawing.Point(122, 199);
            this.btnRun.Name = "btnRun";
            this.btnRun.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnRun.Size = new System.Drawing.Size(110, 24);
            this.btnRun.TabIndex = 3;
            this.btnRun.Text = "Backup Now";
            this.btnRun.ThemeName = "ControlDefault";
            this.btnRun.ToolTipText = "";
            // 
            // ddDatabaseProfile
            // 
            this.ddDatabaseProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabaseProfile.AutoSize = false;
            this.ddDatabaseProfile.CausesValidation = false;
            this.ddDatabaseProfile.DefaultItemsCountInDropDown = 20;
            this.ddDatabaseProfile.Disabled = false;
            this.ddDatabaseProfile.DropDownAnimationEnabled = true;
            this.ddDatabaseProfile.Location = new System.Drawing.Point(122, 105);
            this.ddDatabaseProfile.MaxDropDownItems = 20;
            this.ddDatabaseProfile.Name = "ddDatabaseProfile";
            this.ddDatabaseProfile.Size = new System.Drawing.Size(215, 20);
            this.ddDatabaseProfile.TabIndex = 0;
            this.ddDatabaseProfile.ThemeName = "ControlDefault";
            this.ddDatabaseProfile.ToolTipText = null;
            // 
            // tbBackupTo
            // 
            this.tbBackupTo.Disabled = false;
            this.tbBackupTo.IsReadOnlyMt = false;
            this.tbBackupTo.Location = new System.Drawing.Point(122, 131);
            this.tbBackupTo.MaxLength = 250;
            this.tbBackupTo.Name = "tbBackupTo";
            this.tbBackupTo.ShowNullText = true;
            this.tbBackupTo.Size = new System.Drawing.Size(335, 20);
            this.tbBackupTo.TabIndex = 1;
            this.tbBackupTo.ThemeName = "ControlDefault";
            this.tbBackupTo.ToolTipText = null;
            // 
            // tbBackupFileName
            // 
            this.tbBackupFileName.Disabled = false;
            this.tbBackupFileName.IsReadOnlyMt = false;
            this.tbBackupFileName.Location = new System.Drawing.Point(122, 157);
            this.tbBackupFileName.MaxLength = 250;
            this.tbBackupFileName.Name = "tbBackupFileName";
            this.tbBackupFileName.ShowNullText = true;
            this.tbBackupFileName.Size = new System.Drawing.Size(335, 20);
            this.tbBackupFileName.TabIndex = 2;
            this.tbBackupFileName.ThemeName = "ControlDefault";
            this.tbBackupFileName.ToolTipText = null;
            // 
            // pbBrowse
            // 
            this.pbBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowse.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowse.Image")));
            this.pbBrowse.Location = new System.Drawing.Point(460, 131);
            this.pbBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowse.Name = "pbBrowse";
            this.pbBrowse.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.pbBrowse.Size = new System.Drawing.Size(22, 22);
            this.pbBrowse.TabIndex = 18;
            this.pbBrowse.ThemeName = "ControlDefault";
            this.pbBrowse.ToolTipText = "";
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = false;
            this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseName.Location = new System.Drawing.Point(16, 105);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseName.TabIndex = 19;
            this.lblDatabaseName.Text = "Database Profile";
            this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseName.ThemeName = "ControlDefault";
            this.lblDatabaseName.ToolTipText = null;
            // 
            // lblBackupTo
            // 
            this.lblBackupTo.AutoSize = false;
            this.lblBackupTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBackupTo.ForeColor = System.Drawing.Color.Black;
            this.lblBackupTo.Location = new System.Drawing.Point(16, 131);
            this.lblBackupTo.Name = "lblBackupTo";
            this.lblBackupTo.Size = new System.Drawing.Size(100, 20);
            this.lblBackupTo.TabIndex = 20;
            this.lblBackupTo.Text = "Backup To";
            this.lblBackupTo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBackupTo.ThemeName = "ControlDefault";
            this.lblBackupTo.ToolTipText = null;
            // 
            // lblBackupFileName
            // 
            this.lblBackupFileName.AutoSize = false;
            this.lblBackupFileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBackupFileName.ForeColor = System.Drawing.Color.Black;
            this.lblBackupFileName.Location = new System.Drawing.Point(16, 157);
            this.lblBackupFileName.Name = "lblBackupFileName";
            this.lblBackupFileName.Size = new System.Drawing.Size(100, 20);
            this.lblBackupFileName.TabIndex = 21;
            this.lblBackupFileName.Text = "Backup File Name";
            this.lblBackupFileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBackupFileName.ThemeName = "ControlDefault";
            this.lblBackupFileName.ToolTipText = null;
            // 
            // lblLastBackupDate
            // 
            this.lblLastBackupDate.AutoSize = false;
            this.lblLastBackupDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastBackupDate.ForeColor = System.Drawing.Color.Navy;
            this.lblLastBackupDate.Location = new System.Drawing.Point(343, 105);
            this.lblLastBackupDate.Name = "lblLastBackupDate";
            this.lblLastBackupDate.Size = new System.Drawing.Size(227, 20);
            this.lblLastBackupDate.TabIndex = 22;
            this.lblLastBackupDate.Text = "Last Backup: (None)";
            this.lblLastBackupDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastBackupDate.ThemeName = "ControlDefault";
            this.lblLastBackupDate.ToolTipText = null;
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(43, 342);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 24;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(6, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 63);
            this.lblInfo.TabIndex = 25;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(6, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 26;
            this.lblTitle.Text = "Backup Database";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(6, 345);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            // 
            // pbResultImage.RootElement
            // 
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 27;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // BackupDatabaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.lblLastBackupDate);
            this.Controls.Add(this.lblBackupFileName);
            this.Controls.Add(this.lblBackupTo);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.pbBrowse);
            this.Controls.Add(this.tbBackupFileName);
            this.Controls.Add(this.tbBackupTo);
            this.Controls.Add(this.ddDatabaseProfile);
            this.Controls.Add(this.btnRun);
            this.Name = "BackupDatabaseUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBackupTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBackupFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastBackupDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private MtButton btnRun;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtComboBox ddDatabaseProfile;
        private MtTextBoxControl tbBackupTo;
        private MtTextBoxControl tbBackupFileName;
        /// <summary>
        /// Gets its click handler and tooltip only in SetupButtons, and only when the viewmodel
        /// cast succeeds.
        /// </summary>
        private MtImageButtonField pbBrowse;
        private MtLabel lblDatabaseName;
        private MtLabel lblBackupTo;
        private MtLabel lblBackupFileName;
        private MtLabel lblLastBackupDate;
        private MtLabelTitle lblResultMessage;
        private MtLabelTitle lblInfo;
        private MtLabelTitle lblTitle;
        private MtImageButton pbResultImage;



    #endregion
  }
}

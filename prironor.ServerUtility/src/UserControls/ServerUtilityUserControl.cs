/*
 * Shows the local database server's status log and settings, binding the controls to a view model
 * and its ServerDto and passing button clicks on to that view model. InitializeStart resolves the
 * directory and server services through MefService, builds the view model and, only when its
 * Initialize succeeds, hooks the log auto-scroll and the button handlers. InitializeDataBindings
 * reads SourceVm, so it depends on InitializeStart having set it. InitializeValidation adds five
 * rules: three folder checks, a numeric port check and a check that the engine file exists. All
 * five pass while the control is not active.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using prironor.Mef;
using prironor.ServerUtility.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.ServerUtility.UserControls
{

    /// <summary>
    /// Settings screen for the local database server. The view model carries state and actions;
    /// this control only binds, validates and forwards clicks.
    /// </summary>
    public class ServerUtilityUserControl : MtUserControlBase
    {

        #region Required designer variable.

        /// <summary>
        /// Container created first in InitializeComponent and handed to the ToolTip, so Dispose
        /// releases the tooltip through it.
        /// </summary>
        private IContainer components;

        #endregion
        private Shared.CustomControls.MtButton btnStop;
        private Shared.CustomControls.MtButton btnStart;
        private Shared.CustomControls.MtButton btnRefresh;
        /// <summary>
        /// Holds the editable settings, the service add and remove icons, and Save; gbServerStatus
        /// holds Start, Stop, Refresh, System Info and the log box.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox gbServerSettings;
        private Shared.CustomControls.MtButton btnSaveSettings;
        private Telerik.WinControls.UI.RadGroupBox gbServerStatus;
        private ToolTip toolTip1;
        private Shared.CustomControls.MtImageButtonField pbBrowseTempDir;
        private Shared.CustomControls.MtImageButtonField pbBrowseServerDir;
        private Shared.CustomControls.MtImageButtonField pbBrowseDatabaseDir;
        private Shared.CustomControls.MtImageButtonField pbAddService;
        private Shared.CustomControls.MtImageButtonField pbRemoveService;
        private Shared.CustomControls.MtTextBoxControl tbWindowsServiceName;
        private Shared.CustomControls.MtTextBoxControl tbPort;
        private Shared.CustomControls.MtTextBoxControl tbServerEngine;
        private Shared.CustomControls.MtTextBoxControl tbServerAddress;
        private Shared.CustomControls.MtTextBoxControl tbTempDirectory;
        private Shared.CustomControls.MtTextBoxControl tbServerDirectory;
        private Shared.CustomControls.MtTextBoxControl tbDatabaseDirectory;
        private Shared.CustomControls.MtLabel lblServiceName;
        private Shared.CustomControls.MtLabel lblPort;
        private Shared.CustomControls.MtLabel lblServerEngine;
        private Shared.CustomControls.MtLabel lblServerAddress;
        private Shared.CustomControls.MtLabel lblTempDir;
        private Shared.CustomControls.MtLabel lblRootServerDir;
        private Shared.CustomControls.MtLabel lblRootDbDir;
        private Shared.CustomControls.MtLabelTitle lblSettingsHeader;
        /// <summary>
        /// Multiline log box whose Text is bound to StatusDisplayLog; RunningStatusOnTextChanged
        /// keeps its end in view.
        /// </summary>
        private Shared.CustomControls.MtTextBoxControl tbRunningStatus;
        private Shared.CustomControls.MtButton btnSysInfoFile;

        #region Constructor
        /// <summary>
        /// Builds only the designer layout; no binding, validation rule or click handler exists
        /// until the base class runs the Initialize methods.
        /// </summary>
        public ServerUtilityUserControl()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Null until InitializeStart runs. The bindings and all click handlers dereference it.
        /// </summary>
        private ServerUtilityViewModel SourceVm { get; set; }
        #region Public methods

        /// <summary>
        /// Creates and initializes the viewmodel, then wires up the status
        /// display and the buttons.
        /// </summary>
        /// <returns> result Ok if success, an explanation if not. </returns>
        protected override Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            // Both services come from the MEF container and go straight into the view model's
            // constructor, together with VmSvcPkg from the base class.
            var directoryService = MefService.GetExportedValue<IDirectoryService>();
            var serverService = MefService.GetExportedValue<IServerService>();

            // Each call replaces SourceVm with a new instance.
            SourceVm = new ServerUtilityViewModel(VmSvcPkg, directoryService, serverService);

            // On a failed initialize the status handler and the button handlers are never
            // attached, so the buttons do nothing.
            var r = SourceVm.Initialize(this);
            // The view model's own result is passed back unchanged, so the caller sees its error
            // text.
            if (r.IsError)
                return r;

            // Attached once here; subscribing again would scroll twice per change.
            tbRunningStatus.TextChanged += RunningStatusOnTextChanged;

            // Runs after the status handler is attached, and only on the success path, so the
            // buttons are never wired to a view model that failed to initialize.
            SetupButtons();

            // A new Ok result signals success to the base class.
            return new Shared.Results.Ok();
        }

        /// <summary>
        /// Creates all the binding sources.
        /// </summary>
        protected override Shared.Interfaces.Exceptions.IResult InitializeDataBindings()
        {
            #region Server Running Status Group Box

            // Relies on SourceVm created in InitializeStart; run before it, this throws on the
            // null view model.
            BindingService.Set(tbRunningStatus, "Text", SourceVm, () => SourceVm.StatusDisplayLog);

            #endregion

            #region Server Settings Group Box

            // The three browse icons come from a property on the view model itself, not from
            // ServerDto.
            BindingService.Set(pbBrowseDatabaseDir, "Image", SourceVm, () => SourceVm.BrowseIcon);
            BindingService.Set(pbBrowseServerDir, "Image", SourceVm, () => SourceVm.BrowseIcon);
            BindingService.Set(pbBrowseTempDir, "Image", SourceVm, () => SourceVm.BrowseIcon);

            #region Content

            // The data source is the ServerDto instance held at the time of this call; these
            // bindings stay on that object.
            BindingService.Set(tbDatabaseDirectory, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.DataDatabaseDirectory);
            BindingService.Set(tbServerDirectory, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.BaseServerDirectory);
            BindingService.Set(tbTempDirectory, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.TempFilesDirectory);
            BindingService.Set(tbServerAddress, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.ServerBindAddress);
            // The port travels as text here; the port rule in InitializeValidation checks only
            // that this text parses as an int.
            BindingService.Set(tbPort, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.ServerPort);
            BindingService.Set(tbServerEngine, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.ServerEngine);
            BindingService.Set(tbWindowsServiceName, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.WindowsServiceName);
            // Remove is enabled only while the service exists. Add follows its own flag, so both
            // can be enabled or disabled independently.
            BindingService.Set(pbRemoveService, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsServiceExists);
            BindingService.Set(pbAddService, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsAddServiceEnabled);

            // The designer gives this label red warning text; this binding lets ServerDto supply
            // the text shown.
            BindingService.Set(lblSettingsHeader, "Text", SourceVm.ServerDto, () => SourceVm.ServerDto.SettingsWarningText);
            // One flag locks the whole settings group: browse buttons are hidden rather than
            // disabled, and every text box is disabled.
            BindingService.Set(pbBrowseDatabaseDir, "Visible", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(pbBrowseServerDir, "Visible", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(pbBrowseTempDir, "Visible", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbDatabaseDirectory, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbServerDirectory, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbTempDirectory, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbServerAddress, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbServerEngine, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            BindingService.Set(tbWindowsServiceName, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            // The port box is locked by the same flag as the other six text boxes.
            BindingService.Set(tbPort, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsSettingsEditable);
            // The service icons come from ServerDto, unlike the browse icons, which come from the
            // view model.
            BindingService.Set(pbAddService, "Image", SourceVm.ServerDto, () => SourceVm.ServerDto.AddServiceIcon);
            BindingService.Set(pbRemoveService, "Image", SourceVm.ServerDto, () => SourceVm.ServerDto.RemoveServiceIcon);
            #endregion

            #region Buttons

            // One-way, so the button only reflects IsDirty: Save stays disabled until the settings
            // have been changed.
            BindingService.SetOneWay(btnSaveSettings, "Enabled", SourceVm.ServerDto, () => SourceVm.ServerDto.IsDirty);
            #endregion

            #endregion
            // Ok is returned unconditionally; nothing checks the outcome of the BindingService
            // calls.
            return new Shared.Results.Ok();
        }
        /// <summary>
        /// Create and invoke all validation rules for controls that require it.
        /// </summary>
        /// <param name="rules">Rules that should later be enforced by the error provider.</param>
        protected override Shared.Interfaces.Exceptions.IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            #region Database Directory

            // The same variable is reassigned for each rule below; each Add keeps its own
            // instance, so the reuse does not affect earlier rules.
            var windowsBasicRule = new ValidationRule()
            {
                TargetControl = tbDatabaseDirectory,
                ErrorMessage = "The specified folder is not valid or does not exist.",
                ValidationTest = () =>
                {
                    // While the control is not active, every rule here passes, whatever the boxes
                    // contain.
                    if(IsActive)
                        if (string.IsNullOrEmpty(tbDatabaseDirectory.Text) || !Directory.Exists(tbDatabaseDirectory?.Text))
                            return false;

                    return true;
                }
            };

            // The list arrives by ref from the caller, so each Add appends to the caller's own
            // list of rules.
            rules.Add(windowsBasicRule);

            #endregion

            #region Server Directory


            // Same test as the database directory rule. The server directory text also feeds the
            // engine rule, so one bad value here can fail both rules.
            windowsBasicRule = new ValidationRule()
            {
                TargetControl = tbServerDirectory,
                ErrorMessage = "The specified folder is not valid or does not exist.",
                ValidationTest = () =>
                {
                    // Directory.Exists returns false for a missing folder and for text that is not
                    // a valid path, so either case shows the same message.
                    if (IsActive)
                        if (string.IsNullOrEmpty(tbServerDirectory.Text) || !Directory.Exists(tbServerDirectory?.Text))
                            return false;

                    return true;
                }
            };

            rules.Add(windowsBasicRule);
            #endregion

            #region Temp Directory

            windowsBasicRule = new ValidationRule()
            {
                TargetControl = tbTempDirectory,
                ErrorMessage = "The specified folder is not valid or does not exist.",
                ValidationTest = () =>
                {
                    // An empty temp directory box fails here while the control is active, so a
                    // blank value is never accepted.
                    if (IsActive)
                        if (string.IsNullOrEmpty(tbTempDirectory.Text) || !Directory.Exists(tbTempDirectory?.Text))
                            return false;

                    return true;
                }
            };

            rules.Add(windowsBasicRule);

            #endregion

            #region Port

            // int.TryParse with default settings allows leading and trailing spaces, so " 80 "
            // passes; "" and "54a" fail.
            windowsBasicRule = new ValidationRule()
            {
                TargetControl = tbPort,
                ErrorMessage = "Please enter a numeric value.",
                ValidationTest = () =>
                {
                    // Only whether int.TryParse accepts the text is checked, so "-1" or "70000"
                    // pass this rule as well.
                    if (IsActive)
                        if(!int.TryParse(tbPort.Text, out var port))
                            return false;
                    // Reached when the control is inactive or the text parses.
                    return true;
                }
            };
            rules.Add(windowsBasicRule);

            #endregion

            #region Service Executable File

            // Worked case: with server directory C:\srv and engine x.exe, the path is
            // C:\srv\sbin\x.exe when that file exists, otherwise C:\srv\bin\x.exe, and that path
            // is then checked. If the engine box holds a rooted path, Path.Combine returns that
            // path and ignores the server directory.
            windowsBasicRule = new ValidationRule()
            {
                TargetControl = tbServerEngine,
                ErrorMessage = "The specified Server Engine file does not exist.",
                ValidationTest = () =>
                {
                    // The engine file is looked up in the sbin or bin folder under whatever the server
                    // directory box currently holds, so editing that box changes this rule's
                    // outcome even when the engine name stays the same.
                    var file = Path.Combine(tbServerDirectory.Text, File.Exists(Path.Combine(tbServerDirectory.Text, "sbin", tbServerEngine.Text)) ? "sbin" : "bin", tbServerEngine.Text);
                    // The path is built before IsActive is tested, so it is computed even when the
                    // rule is bound to pass.
                    if (IsActive)
                        if (!File.Exists(file))
                            return false;
                    return true;
                }
            };

            // Fifth and last rule added.
            rules.Add(windowsBasicRule);

            #endregion


            // Returns Ok whatever the rules would report; the rules are only run later, through
            // the error provider.
            return new Shared.Results.Ok();
        }
        #endregion

        #region Control event handlers

        /// <summary>
        /// Keeps the newest status line in view whenever the bound log text changes.
        /// </summary>
        private void RunningStatusOnTextChanged(object sender, System.EventArgs eventArgs)
        {
            // Worked case: with 250 characters of log text the caret goes to 250, and
            // ScrollToCaret then scrolls so the last line shows.
            tbRunningStatus.SelectionStart = tbRunningStatus.Text.Length;
            tbRunningStatus.ScrollToCaret();
            // Cleared after scrolling so that no text stays selected in the log.
            tbRunningStatus.SelectionLength = 0;
        }
        /// <summary>
        /// Call only once: each call adds another handler, and a click would then run its action
        /// again.
        /// </summary>
        private void SetupButtons()
        {
            // Each lambda reads SourceVm when clicked, not when attached, so a click calls
            // whatever view model the property holds at that moment.
            btnRefresh.Click += (e, v) => SourceVm.RefreshStatus();
            btnRefresh.ToolTipText = @"Refresh the server status display";

            btnSysInfoFile.Click += (e, v) => SourceVm.CreateAndSendSystemInfoFile();
            btnSysInfoFile.ToolTipText = @"Generate and send an email to support containing system and error information.";

            // Save is forwarded with no arguments; the view model works from its own ServerDto,
            // whose IsDirty also drives this button's Enabled state.
            btnSaveSettings.Click += (e, v) => SourceVm.SaveSettings();

            // These keys tell the view model which folder to browse for; keep them in step with
            // BrowseForFolder.
            pbBrowseServerDir.Click += (e, v) => SourceVm.BrowseForFolder("server");

            pbBrowseDatabaseDir.Click += (e, v) => SourceVm.BrowseForFolder("db");

            pbBrowseTempDir.Click += (e, v) => SourceVm.BrowseForFolder("temp");

            // Whether this can be clicked is set by the IsAddServiceEnabled binding, not here.
            pbAddService.Click += (e, v) => SourceVm.AddService();
            pbAddService.ToolTipText = "Add Windows Service";

            // Enabled only while the IsServiceExists binding is true.
            pbRemoveService.Click += (e, v) => SourceVm.RemoveService();
            pbRemoveService.ToolTipText = "Remove Windows Service";

            // The designer sets CausesValidation to false on Start, Stop, Refresh and System Info,
            // so moving focus to them does not raise Validating on the control being left.
            btnStart.Click += (e, v) => SourceVm.StartServer();
            btnStart.ToolTipText = @"Start the database server";

            btnStop.Click += (e, v) => SourceVm.StopServer();
            btnStop.ToolTipText = @"Stop the database server";

        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer container, which owns the tooltip component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never got as far as creating it; the
            // check keeps disposal from throwing in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both the dispose path and the finalizer path; only the container release
            // depends on disposing.
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerUtilityUserControl));
            this.btnStop = new prironor.Shared.CustomControls.MtButton();
            this.btnStart = new prironor.Shared.CustomControls.MtButton();
            this.btnRefresh = new prironor.Shared.CustomControls.MtButton();
            this.gbServerSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.lblServiceName = new prironor.Shared.CustomControls.MtLabel();
            this.lblPort = new prironor.Shared.CustomControls.MtLabel();
            this.lblServerEngine = new prironor.Shared.CustomControls.MtLabel();
            this.lblServerAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblTempDir = new prironor.Shared.CustomControls.MtLabel();
            this.lblRootServerDir = new prironor.Shared.CustomControls.MtLabel();
            this.lblRootDbDir = new prironor.Shared.CustomControls.MtLabel();
            this.lblSettingsHeader = new prironor.Shared.CustomControls.MtLabelTitle();
            this.pbBrowseTempDir = new prironor.Shared.CustomControls.MtImageButtonField();
            this.pbBrowseServerDir = new prironor.Shared.CustomControls.MtImageButtonField();
            this.pbBrowseDatabaseDir = new prironor.Shared.CustomControls.MtImageButtonField();
            this.pbAddService = new prironor.Shared.CustomControls.MtImageButtonField();
            this.pbRemoveService = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbWindowsServiceName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPort = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbServerEngine = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbServerAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbTempDirectory = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbServerDirectory = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDatabaseDirectory = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnSaveSettings = new prironor.Shared.CustomControls.MtButton();
            this.gbServerStatus = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSysInfoFile = new prironor.Shared.CustomControls.MtButton();
            this.tbRunningStatus = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbServerSettings)).BeginInit();
            this.gbServerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServiceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerEngine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTempDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRootServerDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRootDbDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseTempDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseServerDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseDatabaseDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoveService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWindowsServiceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerEngine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTempDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbServerStatus)).BeginInit();
            this.gbServerStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSysInfoFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunningStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.CausesValidation = false;
            this.btnStop.Disabled = false;
            this.btnStop.Hidden = false;
            this.btnStop.Location = new System.Drawing.Point(28, 61);
            this.btnStop.Name = "btnStop";
            this.btnStop.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStop.Size = new System.Drawing.Size(110, 24);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop Server";
            this.btnStop.ThemeName = "ControlDefault";
            this.btnStop.ToolTipText = "";
            // 
            // btnStart
            // 
            this.btnStart.CausesValidation = false;
            this.btnStart.Disabled = false;
            this.btnStart.Hidden = false;
            this.btnStart.Location = new System.Drawing.Point(28, 31);
            this.btnStart.Name = "btnStart";
            this.btnStart.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStart.Size = new System.Drawing.Size(110, 24);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start Server";
            this.btnStart.ThemeName = "ControlDefault";
            this.btnStart.ToolTipText = "";
            // 
            // btnRefresh
            // 
            this.btnRefresh.CausesValidation = false;
            this.btnRefresh.Disabled = false;
            this.btnRefresh.Hidden = false;
            this.btnRefresh.Location = new System.Drawing.Point(28, 91);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnRefresh.Size = new System.Drawing.Size(110, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh Status";
            this.btnRefresh.ThemeName = "ControlDefault";
            this.btnRefresh.ToolTipText = "";
            // 
            // gbServerSettings
            // 
            this.gbServerSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbServerSettings.Controls.Add(this.lblServiceName);
            this.gbServerSettings.Controls.Add(this.lblPort);
            this.gbServerSettings.Controls.Add(this.lblServerEngine);
            this.gbServerSettings.Controls.Add(this.lblServerAddress);
            this.gbServerSettings.Controls.Add(this.lblTempDir);
            this.gbServerSettings.Controls.Add(this.lblRootServerDir);
            this.gbServerSettings.Controls.Add(this.lblRootDbDir);
            this.gbServerSettings.Controls.Add(this.lblSettingsHeader);
            this.gbServerSettings.Controls.Add(this.pbBrowseTempDir);
            this.gbServerSettings.Controls.Add(this.pbBrowseServerDir);
            this.gbServerSettings.Controls.Add(this.pbBrowseDatabaseDir);
            this.gbServerSettings.Controls.Add(this.pbAddService);
            this.gbServerSettings.Controls.Add(this.pbRemoveService);
            this.gbServerSettings.Controls.Add(this.tbWindowsServiceName);
            this.gbServerSettings.Controls.Add(this.tbPort);
            this.gbServerSettings.Controls.Add(this.tbServerEngine);
            this.gbServerSettings.Controls.Add(this.tbServerAddress);
            this.gbServerSettings.Controls.Add(this.tbTempDirectory);
            this.gbServerSettings.Controls.Add(this.tbServerDirectory);
            this.gbServerSettings.Controls.Add(this.tbDatabaseDirectory);
            this.gbServerSettings.Controls.Add(this.btnSaveSettings);
            this.gbServerSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbServerSettings.HeaderText = "Local Server Settings";
            this.gbServerSettings.Location = new System.Drawing.Point(13, 192);
            this.gbServerSettings.Name = "gbServerSettings";
            this.gbServerSettings.Size = new System.Drawing.Size(667, 234);
            this.gbServerSettings.TabIndex = 1;
            this.gbServerSettings.Text = "Local Server Settings";
            this.gbServerSettings.ThemeName = "ControlDefault";
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = false;
            this.lblServiceName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblServiceName.ForeColor = System.Drawing.Color.Black;
            this.lblServiceName.Location = new System.Drawing.Point(5, 201);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(151, 20);
            this.lblServiceName.TabIndex = 64;
            this.lblServiceName.Text = "Windows Service Name";
            this.lblServiceName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblServiceName.ThemeName = "ControlDefault";
            this.lblServiceName.ToolTipText = null;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = false;
            this.lblPort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPort.ForeColor = System.Drawing.Color.Black;
            this.lblPort.Location = new System.Drawing.Point(5, 175);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(151, 20);
            this.lblPort.TabIndex = 63;
            this.lblPort.Text = "Server Port";
            this.lblPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPort.ThemeName = "ControlDefault";
            this.lblPort.ToolTipText = null;
            // 
            // lblServerEngine
            // 
            this.lblServerEngine.AutoSize = false;
            this.lblServerEngine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblServerEngine.ForeColor = System.Drawing.Color.Black;
            this.lblServerEngine.Location = new System.Drawing.Point(5, 149);
            this.lblServerEngine.Name = "lblServerEngine";
            this.lblServerEngine.Size = new System.Drawing.Size(151, 20);
            this.lblServerEngine.TabIndex = 62;
            this.lblServerEngine.Text = "Server Engine";
            this.lblServerEngine.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblServerEngine.ThemeName = "ControlDefault";
            this.lblServerEngine.ToolTipText = null;
            // 
            // lblServerAddress
            // 
            this.lblServerAddress.AutoSize = false;
            this.lblServerAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblServerAddress.ForeColor = System.Drawing.Color.Black;
            this.lblServerAddress.Location = new System.Drawing.Point(5, 123);
            this.lblServerAddress.Name = "lblServerAddress";
            this.lblServerAddress.Size = new System.Drawing.Size(151, 20);
            this.lblServerAddress.TabIndex = 61;
            this.lblServerAddress.Text = "Server IP Address";
            this.lblServerAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblServerAddress.ThemeName = "ControlDefault";
            this.lblServerAddress.ToolTipText = null;
            // 
            // lblTempDir
            // 
            this.lblTempDir.AutoSize = false;
            this.lblTempDir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTempDir.ForeColor = System.Drawing.Color.Black;
            this.lblTempDir.Location = new System.Drawing.Point(5, 97);
            this.lblTempDir.Name = "lblTempDir";
            this.lblTempDir.Size = new System.Drawing.Size(151, 20);
            this.lblTempDir.TabIndex = 60;
            this.lblTempDir.Text = "Temp Files Directory";
            this.lblTempDir.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTempDir.ThemeName = "ControlDefault";
            this.lblTempDir.ToolTipText = null;
            // 
            // lblRootServerDir
            // 
            this.lblRootServerDir.AutoSize = false;
            this.lblRootServerDir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRootServerDir.ForeColor = System.Drawing.Color.Black;
            this.lblRootServerDir.Location = new System.Drawing.Point(5, 71);
            this.lblRootServerDir.Name = "lblRootServerDir";
            this.lblRootServerDir.Size = new System.Drawing.Size(151, 20);
            this.lblRootServerDir.TabIndex = 59;
            this.lblRootServerDir.Text = "Root Server Directory";
            this.lblRootServerDir.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRootServerDir.ThemeName = "ControlDefault";
            this.lblRootServerDir.ToolTipText = null;
            // 
            // lblRootDbDir
            // 
            this.lblRootDbDir.AutoSize = false;
            this.lblRootDbDir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRootDbDir.ForeColor = System.Drawing.Color.Black;
            this.lblRootDbDir.Location = new System.Drawing.Point(5, 45);
            this.lblRootDbDir.Name = "lblRootDbDir";
            this.lblRootDbDir.Size = new System.Drawing.Size(151, 20);
            this.lblRootDbDir.TabIndex = 58;
            this.lblRootDbDir.Text = "Root Database Directory";
            this.lblRootDbDir.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRootDbDir.ThemeName = "ControlDefault";
            this.lblRootDbDir.ToolTipText = null;
            // 
            // lblSettingsHeader
            // 
            this.lblSettingsHeader.AutoSize = false;
            this.lblSettingsHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSettingsHeader.ForeColor = System.Drawing.Color.Red;
            this.lblSettingsHeader.Location = new System.Drawing.Point(14, 21);
            this.lblSettingsHeader.Name = "lblSettingsHeader";
            this.lblSettingsHeader.Size = new System.Drawing.Size(641, 20);
            this.lblSettingsHeader.TabIndex = 57;
            this.lblSettingsHeader.Text = "Warning: Incorrect settings may prevent the server from starting and make it impo" +
    "ssible to access your data.";
            this.lblSettingsHeader.ThemeName = "ControlDefault";
            this.lblSettingsHeader.ToolTipText = null;
            // 
            // pbBrowseTempDir
            // 
            this.pbBrowseTempDir.CausesValidation = false;
            this.pbBrowseTempDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowseTempDir.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowseTempDir.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowseTempDir.Image")));
            this.pbBrowseTempDir.Location = new System.Drawing.Point(633, 95);
            this.pbBrowseTempDir.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowseTempDir.Name = "pbBrowseTempDir";
            this.pbBrowseTempDir.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbBrowseTempDir.Size = new System.Drawing.Size(22, 22);
            this.pbBrowseTempDir.TabIndex = 5;
            this.pbBrowseTempDir.ThemeName = "ControlDefault";
            this.pbBrowseTempDir.ToolTipText = "";
            // 
            // pbBrowseServerDir
            // 
            this.pbBrowseServerDir.CausesValidation = false;
            this.pbBrowseServerDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowseServerDir.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowseServerDir.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowseServerDir.Image")));
            this.pbBrowseServerDir.Location = new System.Drawing.Point(633, 69);
            this.pbBrowseServerDir.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowseServerDir.Name = "pbBrowseServerDir";
            this.pbBrowseServerDir.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbBrowseServerDir.Size = new System.Drawing.Size(22, 22);
            this.pbBrowseServerDir.TabIndex = 3;
            this.pbBrowseServerDir.ThemeName = "ControlDefault";
            this.pbBrowseServerDir.ToolTipText = "";
            // 
            // pbBrowseDatabaseDir
            // 
            this.pbBrowseDatabaseDir.CausesValidation = false;
            this.pbBrowseDatabaseDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowseDatabaseDir.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowseDatabaseDir.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowseDatabaseDir.Image")));
            this.pbBrowseDatabaseDir.Location = new System.Drawing.Point(633, 43);
            this.pbBrowseDatabaseDir.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowseDatabaseDir.Name = "pbBrowseDatabaseDir";
            this.pbBrowseDatabaseDir.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbBrowseDatabaseDir.Size = new System.Drawing.Size(22, 22);
            this.pbBrowseDatabaseDir.TabIndex = 1;
            this.pbBrowseDatabaseDir.ThemeName = "ControlDefault";
            this.pbBrowseDatabaseDir.ToolTipText = "";
            // 
            // pbAddService
            // 
            this.pbAddService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAddService.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbAddService.Image = ((System.Drawing.Image)(resources.GetObject("pbAddService.Image")));
            this.pbAddService.Location = new System.Drawing.Point(307, 199);
            this.pbAddService.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbAddService.Name = "pbAddService";
            this.pbAddService.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbAddService.Size = new System.Drawing.Size(22, 22);
            this.pbAddService.TabIndex = 10;
            this.pbAddService.ThemeName = "ControlDefault";
            this.pbAddService.ToolTipText = "";
            // 
            // pbRemoveService
            // 
            this.pbRemoveService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRemoveService.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbRemoveService.Image = ((System.Drawing.Image)(resources.GetObject("pbRemoveService.Image")));
            this.pbRemoveService.Location = new System.Drawing.Point(331, 199);
            this.pbRemoveService.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbRemoveService.Name = "pbRemoveService";
            this.pbRemoveService.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbRemoveService.Size = new System.Drawing.Size(22, 22);
            this.pbRemoveService.TabIndex = 11;
            this.pbRemoveService.ThemeName = "ControlDefault";
            this.pbRemoveService.ToolTipText = "";
            // 
            // tbWindowsServiceName
            // 
            this.tbWindowsServiceName.Disabled = false;
            this.tbWindowsServiceName.IsReadOnlyMt = false;
            this.tbWindowsServiceName.Location = new System.Drawing.Point(162, 201);
            this.tbWindowsServiceName.MaxLength = 100;
            this.tbWindowsServiceName.Name = "tbWindowsServiceName";
            this.tbWindowsServiceName.ShowNullText = true;
            this.tbWindowsServiceName.Size = new System.Drawing.Size(142, 20);
            this.tbWindowsServiceName.TabIndex = 9;
            this.tbWindowsServiceName.ThemeName = "ControlDefault";
            this.tbWindowsServiceName.ToolTipText = null;
            // 
            // tbPort
            // 
            this.tbPort.CausesValidation = false;
            this.tbPort.Disabled = false;
            this.tbPort.IsReadOnlyMt = false;
            this.tbPort.Location = new System.Drawing.Point(162, 175);
            this.tbPort.MaxLength = 100;
            this.tbPort.Name = "tbPort";
            this.tbPort.ShowNullText = true;
            this.tbPort.Size = new System.Drawing.Size(65, 20);
            this.tbPort.TabIndex = 8;
            this.tbPort.ThemeName = "ControlDefault";
            this.tbPort.ToolTipText = null;
            // 
            // tbServerEngine
            // 
            this.tbServerEngine.CausesValidation = false;
            this.tbServerEngine.Disabled = false;
            this.tbServerEngine.IsReadOnlyMt = false;
            this.tbServerEngine.Location = new System.Drawing.Point(162, 149);
            this.tbServerEngine.MaxLength = 100;
            this.tbServerEngine.Name = "tbServerEngine";
            this.tbServerEngine.ShowNullText = true;
            this.tbServerEngine.Size = new System.Drawing.Size(142, 20);
            this.tbServerEngine.TabIndex = 7;
            this.tbServerEngine.ThemeName = "ControlDefault";
            this.tbServerEngine.ToolTipText = null;
            // 
            // tbServerAddress
            // 
            this.tbServerAddress.CausesValidation = false;
            this.tbServerAddress.Disabled = false;
            this.tbServerAddress.IsReadOnlyMt = false;
            this.tbServerAddress.Location = new System.Drawing.Point(162, 123);
            this.tbServerAddress.MaxLength = 100;
            this.tbServerAddress.Name = "tbServerAddress";
            this.tbServerAddress.ShowNullText = true;
            this.tbServerAddress.Size = new System.Drawing.Size(142, 20);
            this.tbServerAddress.TabIndex = 6;
            this.tbServerAddress.ThemeName = "ControlDefault";
            this.tbServerAddress.ToolTipText = null;
            // 
            // tbTempDirectory
            // 
            this.tbTempDirectory.CausesValidation = false;
            this.tbTempDirectory.Disabled = false;
            this.tbTempDirectory.IsReadOnlyMt = false;
            this.tbTempDirectory.Location = new System.Drawing.Point(162, 97);
            this.tbTempDirectory.MaxLength = 100;
            this.tbTempDirectory.Name = "tbTempDirectory";
            this.tbTempDirectory.ShowNullText = true;
            this.tbTempDirectory.Size = new System.Drawing.Size(465, 20);
            this.tbTempDirectory.TabIndex = 4;
            this.tbTempDirectory.ThemeName = "ControlDefault";
            this.tbTempDirectory.ToolTipText = null;
            // 
            // tbServerDirectory
            // 
            this.tbServerDirectory.CausesValidation = false;
            this.tbServerDirectory.Disabled = false;
            this.tbServerDirectory.IsReadOnlyMt = false;
            this.tbServerDirectory.Location = new System.Drawing.Point(162, 71);
            this.tbServerDirectory.MaxLength = 100;
            this.tbServerDirectory.Name = "tbServerDirectory";
            this.tbServerDirectory.ShowNullText = true;
            this.tbServerDirectory.Size = new System.Drawing.Size(465, 20);
            this.tbServerDirectory.TabIndex = 2;
            this.tbServerDirectory.ThemeName = "ControlDefault";
            this.tbServerDirectory.ToolTipText = null;
            // 
            // tbDatabaseDirectory
            // 
            this.tbDatabaseDirectory.CausesValidation = false;
            this.tbDatabaseDirectory.Disabled = false;
            this.tbDatabaseDirectory.IsReadOnlyMt = false;
            this.tbDatabaseDirectory.Location = new System.Drawing.Point(162, 45);
            this.tbDatabaseDirectory.MaxLength = 100;
            this.tbDatabaseDirectory.Name = "tbDatabaseDirectory";
            this.tbDatabaseDirectory.ShowNullText = true;
            this.tbDatabaseDirectory.Size = new System.Drawing.Size(465, 20);
            this.tbDatabaseDirectory.TabIndex = 0;
            this.tbDatabaseDirectory.ThemeName = "ControlDefault";
            this.tbDatabaseDirectory.ToolTipText = null;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSettings.Disabled = false;
            this.btnSaveSettings.Hidden = false;
            this.btnSaveSettings.Location = new System.Drawing.Point(545, 197);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSaveSettings.Size = new System.Drawing.Size(110, 24);
            this.btnSaveSettings.TabIndex = 12;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.ThemeName = "ControlDefault";
            this.btnSaveSettings.ToolTipText = "";
            // 
            // gbServerStatus
            // 
            this.gbServerStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbServerStatus.Controls.Add(this.btnSysInfoFile);
            this.gbServerStatus.Controls.Add(this.tbRunningStatus);
            this.gbServerStatus.Controls.Add(this.btnRefresh);
            this.gbServerStatus.Controls.Add(this.btnStop);
            this.gbServerStatus.Controls.Add(this.btnStart);
            this.gbServerStatus.HeaderText = "Server Status";
            this.gbServerStatus.Location = new System.Drawing.Point(13, 13);
            this.gbServerStatus.Name = "gbServerStatus";
            this.gbServerStatus.Size = new System.Drawing.Size(667, 173);
            this.gbServerStatus.TabIndex = 0;
            this.gbServerStatus.Text = "Server Status";
            this.gbServerStatus.ThemeName = "ControlDefault";
            // 
            // btnSysInfoFile
            // 
            this.btnSysInfoFile.CausesValidation = false;
            this.btnSysInfoFile.Disabled = false;
            this.btnSysInfoFile.Hidden = false;
            this.btnSysInfoFile.Location = new System.Drawing.Point(28, 121);
            this.btnSysInfoFile.Name = "btnSysInfoFile";
            this.btnSysInfoFile.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSysInfoFile.Size = new System.Drawing.Size(110, 24);
            this.btnSysInfoFile.TabIndex = 3;
            this.btnSysInfoFile.Text = "System Info...";
            this.btnSysInfoFile.ThemeName = "ControlDefault";
            this.btnSysInfoFile.ToolTipText = "";
            // 
            // tbRunningStatus
            // 
            this.tbRunningStatus.Disabled = false;
            this.tbRunningStatus.IsReadOnlyMt = false;
            this.tbRunningStatus.Location = new System.Drawing.Point(162, 21);
            this.tbRunningStatus.MaxLength = 100;
            this.tbRunningStatus.Multiline = true;
            this.tbRunningStatus.Name = "tbRunningStatus";
            this.tbRunningStatus.ShowNullText = true;
            this.tbRunningStatus.Size = new System.Drawing.Size(493, 136);
            this.tbRunningStatus.TabIndex = 4;
            this.tbRunningStatus.ThemeName = "ControlDefault";
            this.tbRunningStatus.ToolTipText = null;
            // 
            // ServerUtilityUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbServerSettings);
            this.Controls.Add(this.gbServerStatus);
            this.Name = "ServerUtilityUserControl";
            this.Size = new System.Drawing.Size(692, 439);
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbServerSettings)).EndInit();
            this.gbServerSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServiceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerEngine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTempDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRootServerDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRootDbDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseTempDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseServerDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowseDatabaseDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoveService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWindowsServiceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerEngine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTempDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbServerStatus)).EndInit();
            this.gbServerStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSysInfoFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunningStatus)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

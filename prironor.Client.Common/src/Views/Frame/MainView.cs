/*
 * Main application window: an MDI ribbon form that runs the startup sequence, hosts workspaces as
 * MDI children and reacts to messages from the rest of the client. The constructor builds the
 * controls and subscribes to the messenger. The base form then calls InitializeForm, which creates
 * the FrameViewModel. Once the form is displayed, the login or welcome dialog must succeed before
 * security, the ribbon and the view model's startup checks run. Later, messages open workspaces,
 * keep the selected ribbon tab in step with the active workspace, and force exit or restart, while
 * ResizeEnd and closing save the active workspace's window state.
 */
namespace prironor.Client.Common.Views.Frame
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using Client.Common.Services;
    using Client.Common.UserControls.Frame;
    using Client.Common.ViewModels.Frame;
    using prironor.Enum;
    using Mef;
    using NLog;
    using Mvvm.Messenging;
    using Resources;
    using Shared.Base;
    using Shared.DTOs.General;
    using Shared.DTOs.Login;
    using Shared.DTOs.ViewData;
    using Shared.Helpers;
    using Shared.Interfaces.Controls;
    using Shared.Interfaces.Exceptions;
    using Shared.Interfaces.Services;
    using Shared.Interfaces.ViewModels;
    using Shared.Messages;
    using Shared.Messages.Menu;
    using Shared.Notifications;
    using Shared.Results;
    using Shared.Services;
    using Telerik.WinControls.UI;

    [Export("MainView",typeof(Form))]
    public class MainView : ViewBase, IMtView, IMtViewModelParent
    {
        /// <summary>
        /// Created in InitializeForm; every handler that reaches it assumes that method has already
        /// run.
        /// </summary>
        private FrameViewModel SourceVm { get; set; }

        private DesktopAlertListenerService _desktopAlertSvc;
        private RibbonService _ribbonService;
        /// <summary>
        /// Export keys already checked against the server, so each key is validated at most once
        /// per session.
        /// </summary>
        private readonly List<string> _checkedViewKeys = new List<string>();
        private string _databaseNameForTitle;
        /// <summary>
        /// Cleared by DisableRibbonBarMessage; while false, workspace open requests are dropped.
        /// </summary>
        private bool _isRibbonEnabled = true;
        private IInputService _inputSvc;
        private IWorkspace _activeWorkspace;
        private IMainFrameMessageListenerService _messageListener;
        /// <summary>
        /// Set by ResetWindowStatesOnExitMessage, so that closing resets stored window states
        /// instead of saving the current one.
        /// </summary>
        private bool _clearWindowStatesOnExit;
        /// <summary>
        /// True only while a workspace is being shown and activated, so that ResizeEnd raised
        /// during that time saves nothing.
        /// </summary>
        private bool _isChildOpening;

        private System.ComponentModel.IContainer components;
        private RadStatusStrip StatusStrip;
        private RadDesktopAlert DesktopAlert;
        private RadRibbonFormBehavior RibbonFormBehavior1;
        public RibbonTab tabHome;
        public RibbonTab tabMembers;
        public RibbonTab tabGroups;
        public RibbonTab tabActivities;
        public RibbonTab tabReports;
        public RibbonTab tabDocuments;
        private RadRibbonBar MainRibbonBar;
        private RadRibbonBarBackstageView radRibbonBarBackstageView1;
        public RibbonTab tabFrontDesk;

        public MainView()
        {
            InitializeComponent();
            SaveWindowStateOnClose = true;
            // Handlers are registered before InitializeForm and the login dialogs run, so messages
            // sent during startup already reach this form.
            RegisterForMessages();
            this.MainRibbonBar.RibbonBarElement.ApplicationButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            SetIsMainApplicationForm();
            OnFormDisplayed += MainView_OnFormDisplayed;
            FormClosing += MainView_FormClosing;
            // Removing before adding leaves exactly one subscription of this handler.
            ResizeEnd -= MainView_ResizeEnd;
            ResizeEnd += MainView_ResizeEnd;
            ShowIcon = true;
        }

        /// <summary>
        /// Yields 0 when the ribbon has not been created.
        /// </summary>
        public int RibbonBarHeight => this.MainRibbonBar?.Height ?? 0;

        /// <summary>
        /// Fetches the MEF services and builds the view model, returning its error result unchanged
        /// if initialization fails. In that case the icon, title, alert service and input service
        /// are never set. ShowSplash blocks the UI thread for half a second.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            _ribbonService = MefService.GetExportedValue<RibbonService>();
            var svcPkg = MefService.GetExportedValue<VmServicePkg>();
            var licenseHelperSvc = MefService.GetExportedValue<ILicenseHelperService>();
            var idleSvc = MefService.GetExportedValue<IIdleService>();

            SourceVm = new FrameViewModel(svcPkg, licenseHelperSvc, idleSvc);

            var results = SourceVm.Initialize(this);

            if (results.IsError)
            {
                return results;
            }

            Icon = ApplicationService.IsProfessionalVersion ? Images.IconPro : Images.IconStd;

            SetTitle();

            ShowSplash();

            _desktopAlertSvc = new DesktopAlertListenerService(this, this.DesktopAlert);
            _inputSvc = MefService.GetExportedValue<IInputService>();

            return new Ok();
        }
 
        /// <summary>
        /// Startup after the form is visible. The order matters: security, the ribbon and every
        /// view-model step wait for a successful login. If the dialog is cancelled, or no profile
        /// exists afterwards, the app is force-exited instead.
        /// </summary>
        protected void MainView_OnFormDisplayed(object sender, EventArgs eventArgs)
        {
            //First make sure the DB is choosen - login first as logging in may change the database that is being used
            if (!LoginOrWelcome())
            {
                ProcessAppExitMessage(new ForceApplicationExitMessage());
                return;
            }

            this.SecuritySvc.Initialize();

            this.CreateRibbonBars();
            // The designer leaves the ribbon hidden until its bars have been built.
            this.MainRibbonBar.Show();

            SourceVm.CheckLicense();
            SourceVm.CheckForUpdates();
            SourceVm.ShowToDoList();
            SourceVm.OpenDefaultWorkspace();
            SourceVm.ShowMessageOfTheDay();
            SourceVm.ShowTipOfTheDay();
            SourceVm.SetAppTimeout();
            CheckReducedScreenHeight();
        }

        /// <summary>
        /// When the app is force-closing, this returns before saving state and before BeforeClose,
        /// so that close cannot be cancelled here. Otherwise window states are either reset or
        /// saved, and a false from BeforeClose cancels the close.
        /// </summary>
        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ApplicationService.IsAppForceClosing)
            {
                return;
            }

            //default behavior is to save state
            if (_clearWindowStatesOnExit)
            {
                // A failure to reset is ignored so that it cannot block the close.
                try
                {
                    WindowStateHelper.Reset();
                }
                catch (Exception)
                {
                    //Do nothing
                }
            }
            else
            {
                SaveActiveWorkspaceWindowState();
            }

            if (SourceVm.BeforeClose() == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A null DTO and an empty profile list both lead to the welcome window; any profile count
        /// above 0 goes straight to the login dialog.
        /// </summary>
        private bool LoginOrWelcome()
        {
            //check to see if they've logged in and it's an actual attempt
            var dto = SourceVm.GetExistingProfiles();

            //let's see if there are any profiles
            if (dto?.DatabaseProfiles.Count > 0)
            {
                return ShowLoginWindow(dto);
            }

            //No profiles found - load welcome window
            return ShowWelcomeWindow();
        }

        private bool ShowLoginWindow(LoginDto loginDto)
        {
            var parm = new ViewDataTDto<LoginDto>(loginDto);
            // Login counts as successful only on DialogResult.OK.
            return ViewSvc.OpenDialogWithParm("LoginView", parm, this) == DialogResult.OK;
        }

        /// <summary>
        /// Profiles are read again after the welcome dialog returns OK, since the profile list is
        /// only checked after it closes. If a profile was completed there, its user and profile
        /// name prefill the login dialog. Returns false on cancel or when still no profile exists.
        /// </summary>
        private bool ShowWelcomeWindow()
        {
            var parm = new ViewDataWelcomeDto(new LoginDto());
            if (ViewSvc.OpenDialogWithParm("WelcomeView", parm, this) == DialogResult.OK)
            {
                var loginDto = SourceVm.GetExistingProfiles();

                //let's see if there are any profiles
                if (loginDto?.DatabaseProfiles.Count > 0)
                {
                    if (parm.CompletedDatabaseProfileDto != null)
                    {
                        loginDto.LastUser = parm.CompletedDatabaseProfileDto.AppUserName;
                        loginDto.LastProfileName = parm.CompletedDatabaseProfileDto.ProfileName;
                    }

                    return ShowLoginWindow(loginDto);
                }
            }

            return false;
        }

        private void CreateRibbonBars()
        {
            _ribbonService.SetupRibbonBars(this);
            // The ribbon starts on the Home tab.
            SetActiveRibbonTab(RibbonNameEnum.Home);
        }

        /// <summary>
        /// Shows or hides a single license notice docked at the bottom of the form. The control is
        /// found by its Name, so a repeated visible message adds nothing, and removing by key is
        /// harmless when it is absent.
        /// </summary>
        private void ProcessLicenseNoticeMessage(LicenseNoticeMessage msg)
        {
            if (msg.IsVisible)
            {
                //Don't add again if it is already being displayed
                if (Controls.ContainsKey("LicenseNoticeUserControl"))
                {
                    return;
                }

                var licenseNotice = new LicenseEntryUserControl { Name = "LicenseNoticeUserControl" };
                licenseNotice.Initialize();
                this.Controls.Add(licenseNotice);
                licenseNotice.Dock = DockStyle.Bottom;
            }
            else
            {
                this.Controls.RemoveByKey("LicenseNoticeUserControl");
            }
        }

        /// <summary>
        /// Requests are dropped while the ribbon is disabled. The server check comes first, and the
        /// force-close flag is read after it, because that check can send the exit message.
        /// </summary>
        private void ProcessOpenWorkspaceMessage(ActionOpenWorkspaceMessage msg)
        {
            if (!_isRibbonEnabled)
            {
                return;
            }

            CheckViewKey(msg.ViewExportKey);
            // After an incompatible server the app is exiting, and no workspace opens.
            if (ApplicationService.IsAppForceClosing)
            {
                return;
            }

            // A key with no matching MDI child, or one whose view is not an IWorkspace, yields
            // null and leads to the notification below.
            var workspace = ViewSvc.OpenMdiChild(msg.ViewExportKey, false) as IWorkspace;
            if (workspace != null)
            {
                // An already active workspace is not shown again, but its open message is still
                // sent.
                if (workspace != _activeWorkspace)
                {
                    //Save window state
                    _isChildOpening = true;

                    //Hmm o.k. Telerik? Really? After showing a child window (which is what a Workspace is because they cannot MdiChildren in Telerik any other way), 
                    //it posts a ResizeEnd to the MainView - don't know why - remove and re-add the handler after the call to prevent this from hitting our save routine
                    ((Form) workspace).ResizeEnd -= MainView_ResizeEnd;
                    ((Form) workspace).ResizeEnd += MainView_ResizeEnd;
                    workspace.Show();
                    workspace.Activate();
                    _activeWorkspace = workspace;
                    _isChildOpening = false;
                }

                // The ribbon service selects the open workspace's tab. Activating the first
                // workspace does not, as nothing was active before it.
                if (workspace is WorkspaceViewBase openWorkspace)
                {
                    Messenger.Default.Send(new WorkspaceIsOpenMessage(openWorkspace.WorkspaceType));
                }
            }
            else
            {
                //If this came back null then this workspace doesn't exist - this would mainly happen when running with different modules and it 
                //is attempting to open a workspace that isn't available - quitely inform the user
                Messenger.Default.Send(new NotificationNotImplemented("This workspace is not available."));
            }
        }

        /// <summary>
        /// Runs ValidateServer once per key. The key is recorded even when validation fails,
        /// because the app is then asked to exit.
        /// </summary>
        private void CheckViewKey(string exportKey)
        {
            if (!_checkedViewKeys.Contains(exportKey))
            {
                if (SourceVm.ValidateServer() == false)
                {
                    Messenger.Default.Send(new NotificationUnsupportedServerMessage());
                    Messenger.Default.Send(new ForceApplicationExitMessage());
                }

                _checkedViewKeys.Add(exportKey);
            }
        }
        
        /// <summary>
        /// Shared by the main form and by every opened workspace, since each workspace's ResizeEnd
        /// is wired to this handler.
        /// </summary>
        private void MainView_ResizeEnd(object sender, EventArgs e)
        {
            //Save window state
            SaveActiveWorkspaceWindowState();
        }

        /// <summary>
        /// Skipped while a workspace is opening. Otherwise the state of the current active
        /// workspace, possibly null, is handed to WindowStateHelper.
        /// </summary>
        private void SaveActiveWorkspaceWindowState()
        {
            if (_isChildOpening)
            {
                return;
            }

            WindowStateHelper.SaveWindowState((ViewBase)_activeWorkspace);
        }

        /// <summary>
        /// While the email queue runs, the form is marked busy, and the close check is delegated to
        /// the input service's abort call.
        /// </summary>
        private void ProcessEmailQueueStartedMessage(EmailQueueStartedMessage msg)
        {
            IsBackgroundProcessRunning = true;
            BackgroundProcessAllowCloseFunc = () =>
            {
                return _inputSvc.AbortEmailQueueProcessing();
            };
        }

        private void ProcessEmailQueueFinishedMessage(EmailQueueFinishedMessage msg)
        {
            IsBackgroundProcessRunning = false;
            BackgroundProcessAllowCloseFunc = null;
            Messenger.Default.Send(new ShellKillBusyMessages());
        }

        /// <summary>
        /// The tab and the active workspace follow the activation only when the active workspace is
        /// already a WorkspaceViewBase. The first workspace becomes active through
        /// ProcessOpenWorkspaceMessage instead.
        /// </summary>
        private void ProcessWorkspaceActivatedMessage(WorkspaceActivatedMessage msg)
        {
            if (_activeWorkspace is WorkspaceViewBase)
            {
                SetActiveRibbonTab(msg.Workspace.WorkspaceRibbon);
                _activeWorkspace = msg.Workspace;
            }
        }

        private void ProcessWorkspaceDeactivatedMessage(WorkspaceDeactivatedMessage msg)
        {
            // Falls back to Home when nothing is active or when the active workspace itself was
            // deactivated. Deactivating some other workspace changes nothing.
            if (_activeWorkspace == null || _activeWorkspace == msg.Workspace)
            {
                SetActiveRibbonTab(RibbonNameEnum.Home);
            }
        }

        private void ProcessLoginResultMessage(LoginResultMessage msg)
        {
           // After a logout the title shows "(None)" in place of the profile name.
           _databaseNameForTitle = msg.IsLoggedIn ? msg.DatabaseProfileName : "(None)";
           SetTitle();
        }

        private void ProcessAppExitMessage(ForceApplicationExitMessage msg)
        {
            ApplicationService.IsAppForceClosing = true; //Tell the app to stop all behaviors and ask for a save
            // Made from the main loop: under Mono the loop of a dialog (the login's, whose Cancel asks
            // for the exit) keeps the quit of Application.Exit for itself, and the main loop then
            // waits on with no window.
            BeginInvoke(new Action(Application.Exit));
        }

        private void ProcessAppRestartMessage(ForceApplicationRestartMessage msg)
        {
            ApplicationService.IsAppForceClosing = true; //Tell the app to stop all behaviors and ask for a save
            // The mutex is released before Application.Restart starts the new process, so the new
            // instance does not find it held by this one.
            ApplicationService.ActiveMutex.ReleaseMutex();
            Application.Restart();
        }

        /// <summary>
        /// Adds a handler that cancels every tab change, so the ribbon stays on its current tab
        /// until EnableRibbonBarMessage removes it.
        /// </summary>
        private void ProcessDisableRibbonBarMessage(DisableRibbonBarMessage msg)
        {
            this.MainRibbonBar.CommandTabSelecting += MainRibbonBar_CancelTabChange;
            _isRibbonEnabled = false;
        }

        private void ProcessEnableRibbonBarMessage(EnableRibbonBarMessage msg)
        {
            this.MainRibbonBar.CommandTabSelecting -= MainRibbonBar_CancelTabChange;
            _isRibbonEnabled = true;
        }

        private void ProcessResetWindowStatesOnExitMessage(ResetWindowStatesOnExitMessage msg)
        {
            _clearWindowStatesOnExit = true;
        }

        private void MainRibbonBar_CancelTabChange(object sender, CommandTabSelectingEventArgs args)
        {
            args.Cancel = true;
        }

        /// <summary>
        /// Example: an app name of App, a short version of 2.1 and a profile of Office give "App
        /// 2.1 -  (Office)". With no profile yet the title ends in " - ".
        /// </summary>
        private void SetTitle()
        {
            var appVersionString = ApplicationService.ApplicationName + " " + ApplicationService.ApplicationVersion.VersionStringShort;
            var profileNameString = string.IsNullOrEmpty(_databaseNameForTitle) ? string.Empty : " (" + _databaseNameForTitle + ")";

            this.Text = appVersionString + " - " + profileNameString;
        }

        private static void ShowSplash()
        {
            Messenger.Default.Send(new ShellSplashScreenMessage(true));
            Thread.Sleep(500);
            Messenger.Default.Send(new ShellSplashScreenMessage(false));
        }

        /// <summary>
        /// Selects the tab only when it differs from the current one. A tab name not found among
        /// CommandTabs makes FirstOrDefault return null, and null is assigned. The change message
        /// is always sent, with the enum value as the token, so that listeners for that ribbon
        /// receive it.
        /// </summary>
        private void SetActiveRibbonTab(RibbonNameEnum tab)
        {
            var currentlySelectedTab = this.MainRibbonBar.SelectedCommandTab?.Name;

            //just skip this all if the tab is already active
            var requestedTabName = RibbonTabHelper.GetNameForRibbonTab(tab);
            if (currentlySelectedTab == null || requestedTabName != currentlySelectedTab)
            {
                var ribbonTab = this.MainRibbonBar.CommandTabs.FirstOrDefault(p => p.Name == requestedTabName);
                this.MainRibbonBar.RibbonBarElement.TabStripElement.SelectedItem = ribbonTab as RadPageViewItem;
            }

            Log.Debug($"Main ribbon changed to: {tab}");

            //notify those who are listening that the ribbon has changed
            Messenger.Default.Send(new MainRibbonChangedMessage(), tab);
        }

        /// <summary>
        /// On extremely small devices like tablets - admin consoles, ipads and the like switch to a mode that uses less screen space
        /// </summary>
        private void CheckReducedScreenHeight()
        {
            var screen = Screen.FromControl(this);
            // Example: a working area 768 px high switches to reduced mode, while one of exactly
            // 800 px does not.
            if (screen.WorkingArea.Height < 800)
            {
                Log.Info($@"Reduced screen height detected ({screen.WorkingArea.Height} px). Switching to reduced height mode.");
                ApplicationService.SetReducedScreenHeight();
            }
        }

        /// <summary>
        /// The main-frame listener service is initialized with this form before this class's own
        /// handlers are registered.
        /// </summary>
        private void RegisterForMessages()
        {
            _messageListener = MefService.GetExportedValue<IMainFrameMessageListenerService>();
            _messageListener.Initialize(this);

            Messenger.Default.Register<LoginResultMessage>(this, ProcessLoginResultMessage);
            Messenger.Default.Register<LicenseNoticeMessage>(this, ProcessLicenseNoticeMessage);
            Messenger.Default.Register<ActionOpenWorkspaceMessage>(this, ProcessOpenWorkspaceMessage);
            Messenger.Default.Register<EmailQueueStartedMessage>(this, ProcessEmailQueueStartedMessage);
            Messenger.Default.Register<EmailQueueFinishedMessage>(this, ProcessEmailQueueFinishedMessage);
            Messenger.Default.Register<WorkspaceActivatedMessage>(this, ProcessWorkspaceActivatedMessage);
            Messenger.Default.Register<WorkspaceDeactivatedMessage>(this, ProcessWorkspaceDeactivatedMessage);
            Messenger.Default.Register<ForceApplicationExitMessage>(this, ProcessAppExitMessage);
            Messenger.Default.Register<ForceApplicationRestartMessage>(this, ProcessAppRestartMessage);
            Messenger.Default.Register<DisableRibbonBarMessage>(this, ProcessDisableRibbonBarMessage);
            Messenger.Default.Register<EnableRibbonBarMessage>(this, ProcessEnableRibbonBarMessage);
            Messenger.Default.Register<ResetWindowStatesOnExitMessage>(this, ProcessResetWindowStatesOnExitMessage);
        }

        /// <summary>
        /// Explicit interface members forward to the Form's own Close and FindForm.
        /// </summary>
        void IMtView.Close()
        {
            this.Close();
        }

        Form IMtViewModelParent.FindForm()
        {
            return this.FindForm();
        }

        /// <summary>
        /// Disposes the designer container, which owns DesktopAlert, before the base form is
        /// disposed.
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
        /// Designer layout. CommandTabs lists Front Desk after Activities and Reports last, which
        /// differs from the field order. The ribbon starts hidden, and IsMdiContainer lets
        /// workspaces open as MDI children.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.StatusStrip = new RadStatusStrip();
            this.DesktopAlert = new RadDesktopAlert(this.components);
            this.tabHome = new RibbonTab();
            this.tabMembers = new RibbonTab();
            this.tabGroups = new RibbonTab();
            this.tabActivities = new RibbonTab();
            this.tabReports = new RibbonTab();
            this.tabDocuments = new RibbonTab();
            this.MainRibbonBar = new RadRibbonBar();
            this.radRibbonBarBackstageView1 = new RadRibbonBarBackstageView();
            this.tabFrontDesk = new RibbonTab();
            this.RibbonFormBehavior1 = new RadRibbonFormBehavior();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbonBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBarBackstageView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusStrip
            // 
            this.StatusStrip.Location = new Point(0, 869);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new Size(1272, 26);
            this.StatusStrip.TabIndex = 1;
            // 
            // DesktopAlert
            // 
            this.DesktopAlert.AutoSize = true;
            this.DesktopAlert.FadeAnimationType = FadeAnimationType.FadeIn;
            this.DesktopAlert.PopupAnimationDirection = RadDirection.Up;
            this.DesktopAlert.ScreenPosition = AlertScreenPosition.TopCenter;
            this.DesktopAlert.ShowOptionsButton = false;
            this.DesktopAlert.ThemeName = "ControlDefault";
            // 
            // tabHome
            // 
            this.tabHome.AutoEllipsis = false;
            this.tabHome.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabHome.IsSelected = true;
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new Padding(3);
            this.tabHome.Text = "Home";
            this.tabHome.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabHome.UseCompatibleTextRendering = false;
            this.tabHome.UseMnemonic = false;
            // 
            // tabMembers
            // 
            this.tabMembers.AutoEllipsis = false;
            this.tabMembers.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabMembers.IsSelected = false;
            this.tabMembers.Name = "tabMembers";
            this.tabMembers.Padding = new Padding(3);
            this.tabMembers.Text = "Members";
            this.tabMembers.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabMembers.UseCompatibleTextRendering = false;
            this.tabMembers.UseMnemonic = false;
            // 
            // tabGroups
            // 
            this.tabGroups.AutoEllipsis = false;
            this.tabGroups.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabGroups.IsSelected = false;
            this.tabGroups.Name = "tabGroups";
            this.tabGroups.Padding = new Padding(3);
            this.tabGroups.Text = "Groups";
            this.tabGroups.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabGroups.UseCompatibleTextRendering = false;
            this.tabGroups.UseMnemonic = false;
            // 
            // tabActivities
            // 
            this.tabActivities.AutoEllipsis = false;
            this.tabActivities.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabActivities.Name = "tabActivities";
            this.tabActivities.Padding = new Padding(3);
            this.tabActivities.Text = "Activities";
            this.tabActivities.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabActivities.UseCompatibleTextRendering = false;
            this.tabActivities.UseMnemonic = false;
            // 
            // tabReports
            // 
            this.tabReports.AutoEllipsis = false;
            this.tabReports.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabReports.Name = "tabReports";
            this.tabReports.Padding = new Padding(3);
            this.tabReports.Text = "Reports";
            this.tabReports.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabReports.UseCompatibleTextRendering = false;
            this.tabReports.UseMnemonic = false;
            // 
            // tabDocuments
            // 
            this.tabDocuments.AutoEllipsis = false;
            this.tabDocuments.DisabledTextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabDocuments.IsSelected = false;
            this.tabDocuments.Name = "tabDocuments";
            this.tabDocuments.Padding = new Padding(3);
            this.tabDocuments.Text = "Documents";
            this.tabDocuments.TextRenderingHint = TextRenderingHint.SystemDefault;
            this.tabDocuments.UseCompatibleTextRendering = false;
            this.tabDocuments.UseMnemonic = false;
            // 
            // MainRibbonBar
            // 
            this.MainRibbonBar.AutoScroll = true;
            this.MainRibbonBar.BackstageControl = this.radRibbonBarBackstageView1;
            this.MainRibbonBar.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabHome,
            this.tabMembers,
            this.tabGroups,
            this.tabActivities,
            this.tabFrontDesk,
            this.tabDocuments,
            this.tabReports});
            this.MainRibbonBar.Dock = DockStyle.Top; // the ribbon form keeps the ribbon above the MDI area
            this.MainRibbonBar.Location = new Point(0, 0);
            this.MainRibbonBar.Name = "MainRibbonBar";
            this.MainRibbonBar.Size = new Size(1272, 162);
            this.MainRibbonBar.StartButtonImage = ((Image)(resources.GetObject("MainRibbonBar.StartButtonImage")));
            this.MainRibbonBar.TabIndex = 5;
            this.MainRibbonBar.ThemeName = "ControlDefault";
            this.MainRibbonBar.Visible = false;
            // 
            // radRibbonBarBackstageView1
            // 
            this.radRibbonBarBackstageView1.EnableKeyMap = true;
            this.radRibbonBarBackstageView1.Location = new Point(0, 58);
            this.radRibbonBarBackstageView1.Name = "radRibbonBarBackstageView1";
            this.radRibbonBarBackstageView1.RightToLeft = RightToLeft.No;
            this.radRibbonBarBackstageView1.SelectedItem = null;
            this.radRibbonBarBackstageView1.Size = new Size(1143, 652);
            this.radRibbonBarBackstageView1.TabIndex = 7;
            this.radRibbonBarBackstageView1.ThemeName = "ControlDefault";
            // 
            // tabFrontDesk
            // 
            this.tabFrontDesk.IsSelected = false;
            this.tabFrontDesk.Name = "tabFrontDesk";
            this.tabFrontDesk.Text = "Front Desk";
            this.tabFrontDesk.UseMnemonic = false;
            // 
            // RibbonFormBehavior1
            // 
            this.RibbonFormBehavior1.Form = this;
            // 
            // MainView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1272, 895);
            this.Controls.Add(this.MainRibbonBar);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.radRibbonBarBackstageView1);
            this.FormBehavior = this.RibbonFormBehavior1;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.IsMdiContainer = true;
            this.Name = "MainView";
            this.ShowIcon = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.StatusStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbonBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBarBackstageView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

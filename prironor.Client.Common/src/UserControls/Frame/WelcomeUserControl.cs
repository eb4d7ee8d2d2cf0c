using System;
using System.ComponentModel;
using System.Drawing;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Action = System.Action;

namespace prironor.Client.Common.UserControls.Frame
{
    /// <summary>
    /// Welcome screen shown before login. Only one of the create, restore and hosted panels is
    /// visible at a time; the restore and hosted panels are built on first selection and share the
    /// create panel's location.
    /// </summary>
    public class WelcomeUserControl : MtUserControlBase
    {
        #region Fields

        private ViewDataWelcomeDto? _viewData;
        private WelcomeRestoreUserControl? _ucRestore;
        private WelcomeHostedUserControl? _ucHosted;
        /// <summary>
        /// Taken from the view model in InitializeStart and handed to each sub-panel, so progress
        /// from any panel drives the one progress bar.
        /// </summary>
        private Action<int, string>? _updateProgressBarAction;

        private IContainer? components;
        private ToolTip toolTip1;
        private MtLabelTitle lblWelcomeText;
        private MtLabelTitle lblWelcomeDetail;
        private MtSeparatorHorz mtSeparatorHorz1;
        private WelcomeCreateUserControl ucCreateDatabase;
        private RadProgressBar ProgressBar;
        private RadRadioButton rbCreateDatabase;
        private RadRadioButton rbRestoreDatabase;
        private RadRadioButton rbHostedDatabase;
        private MtSeparatorHorz mtSeparatorHorz2;
        private ServerNotRunningPanel ucServerNotRunning;

        #endregion

        #region Constructor

        public WelcomeUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            lblWelcomeDetail.Text = "Thank you for installing " + ApplicationService.ApplicationName + "!\n\nBefore you can log in, you need to create your database (or connection profile if you have a hosted database).\n\nPlease make a selection below to get started. Contact support@vendor.example if you have any trouble.";

            // Registered in the constructor, so a profile-ready message can arrive before or after
            // InitializeStart; the handler relies on _viewData having been set by then.
            Messenger.Default.Register<WelcomeProfileReadyMessage>(this, ProcessWelcomeProfileReadyMessage);
        }

        #endregion

        #region Properties

        private WelcomeViewModel SourceVm { get; set; }

        #endregion

        #region UserControlBase Members

        /// <summary>
        /// Expects exactly one argument of type ViewDataWelcomeDto; anything else returns an
        /// invalid-argument error before the view model is created.
        /// </summary>
        protected override IResult InitializeStart(Object?[]? args)
        {
            //Check the incoming initialize parameters.
            if (!CheckArgs(args, typeof(ViewDataWelcomeDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            //Extract the parameters and store them locally.
            _viewData = (ViewDataWelcomeDto)args![0]!;

            SourceVm = new WelcomeViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }
            // Must be set before any sub-panel is initialized, because the create panel gets it
            // here and the restore and hosted panels get it later with a null-forgiving operator.
            _updateProgressBarAction = SourceVm.UpdateProgressBar;

            // The create panel is initialized eagerly because it is the default, pre-checked
            // choice.
            ucCreateDatabase.Initialize(new object[] {_updateProgressBarAction, ucServerNotRunning});

            // Buttons are wired last, so no selection can be handled before the progress action
            // and warning panel are ready.
            SetupWarningPanel();
            SetupButtons();

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set<int>(this.ProgressBar,          "Value1",  SourceVm, () => SourceVm.ProgressBarValue,     DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set<bool>(this.ProgressBar,         "Visible", SourceVm, () => SourceVm.ProgressBarIsVisible,  DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set<string>(this.ProgressBar,       "Text",    SourceVm, () => SourceVm.ProgressBarText,       DataSourceUpdateMode.OnPropertyChanged);

            return new Ok();
        }

        public override bool SaveChanges() { return true; }

        /// <summary>
        /// If the panel fails to initialize, the error is reported and visibility is left
        /// unchanged, so the previously shown panel stays visible.
        /// </summary>
        private void SelectionChanged(WelcomeActionEnum action)
        {
            SetFormBusy(true);

            try
            {
                var result = InitializeUserControl(action);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
                ToggleVisibility(action);
            }
            finally
            {
                SetFormBusy(false);
            }
        }

        /// <summary>
        /// The restore and hosted panels may not exist yet; a null one is simply skipped.
        /// </summary>
        private void ToggleVisibility(WelcomeActionEnum action)
        {
            ucCreateDatabase.Visible = action == WelcomeActionEnum.Create;
            if (_ucRestore != null)
                _ucRestore.Visible = action == WelcomeActionEnum.Restore;
            if (_ucHosted != null)
                _ucHosted.Visible = action == WelcomeActionEnum.Hosted;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Dynamically add the restore and hosted welcome controls.
        /// They are layered onto the same place on the screen as the create control,
        /// but only one panel at a time will be visible.
        /// </summary>
        private IResult InitializeUserControl(WelcomeActionEnum action)
        {
            // Defaults to Ok, so Create, and any panel that already exists, succeed without
            // re-initializing.
            IResult result = new Ok();
            switch (action)
            {
                case WelcomeActionEnum.Restore:
                    // Built only once; later selections reuse the same instance and skip
                    // Initialize.
                    if (_ucRestore == null)
                    {
                        _ucRestore = new WelcomeRestoreUserControl()
                        {
                            Visible = false,
                            Location = ucCreateDatabase.Location
                        };
                        // Added to Controls before Initialize. If Initialize fails, the field is
                        // already set, so the next selection will not retry it.
                        this.Controls.Add(_ucRestore);
                        result = _ucRestore.Initialize(new object[]{_updateProgressBarAction!, ucServerNotRunning});
                    }
                    break;
                case WelcomeActionEnum.Hosted:
                    if (_ucHosted == null)
                    {
                        _ucHosted = new WelcomeHostedUserControl()
                        {
                            Visible = false,
                            Location = ucCreateDatabase.Location
                        };
                        this.Controls.Add(_ucHosted);
                        // Unlike the restore panel, the hosted panel does not receive the
                        // server-not-running panel.
                        result = _ucHosted.Initialize(new object[] { _updateProgressBarAction! });
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// A database or hosting profile is ready. Show a message to the user to say they can log in,
        /// then close the welcome form.
        /// </summary>
        /// <param name="msg">A message telling the system that a profile has been created and the welcome form can close.</param>
        private void ProcessWelcomeProfileReadyMessage(WelcomeProfileReadyMessage msg)
        {
            // Stores the finished profile in the view data passed in by the caller, so it can be
            // read after the dialog closes with OK.
            _viewData!.CompletedDatabaseProfileDto = msg.DatabaseProfile;
            switch (msg.WelcomeAction)
            {
                case WelcomeActionEnum.Create:
                    Messenger.Default.Send(new NotificationOkMessage("Database created successfully.\n\nClick OK to close this window and log in."));
                    break;
                case WelcomeActionEnum.Restore:
                    Messenger.Default.Send(new NotificationOkMessage("Database restored successfully.\n\nClick OK to close this window and log in."));
                    break;
                case WelcomeActionEnum.Hosted:
                    Messenger.Default.Send(new NotificationOkMessage("Hosting profile created successfully.\n\nClick OK to close this window and log in."));
                    break;
            }

            // The dialog closes with OK for every action, including an unrecognized one that shows
            // no notification.
            ViewSvc.CloseDialog(nameof(Views.Frame.WelcomeView), DialogResult.OK);
        }

        /// <summary>
        /// Initialize and center the server-not-running warning panel.
        /// </summary>
        private void SetupWarningPanel()
        {
            // Marks the form busy while the warning panel initializes. The finally block clears it
            // even if Initialize or Center throws.
            SetFormBusy(true);

            try
            {
                ucServerNotRunning.Initialize();
                ucServerNotRunning.Center();
            }
            finally
            {
                SetFormBusy(false);
            }
        }

        /// <summary>
        /// Handle button events
        /// </summary>
        private void SetupButtons()
        {
            // Click is used rather than a toggle-state change, so clicking the already selected
            // option runs SelectionChanged again. That is harmless, because existing panels are
            // not rebuilt.
            rbCreateDatabase.Click += (b, e) => SelectionChanged(WelcomeActionEnum.Create);
            rbRestoreDatabase.Click += (b, e) => SelectionChanged(WelcomeActionEnum.Restore);
            rbHostedDatabase.Click += (b, e) => SelectionChanged(WelcomeActionEnum.Hosted);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolTip1 = new ToolTip();
            this.lblWelcomeText = new MtLabelTitle();
            this.lblWelcomeDetail = new MtLabelTitle();
            this.mtSeparatorHorz1 = new MtSeparatorHorz();
            this.ucCreateDatabase = new WelcomeCreateUserControl();
            this.ProgressBar = new RadProgressBar();
            this.rbCreateDatabase = new RadRadioButton();
            this.rbRestoreDatabase = new RadRadioButton();
            this.rbHostedDatabase = new RadRadioButton();
            this.mtSeparatorHorz2 = new MtSeparatorHorz();
            this.ucServerNotRunning = new ServerNotRunningPanel();
            ((ISupportInitialize)(this.lblWelcomeText)).BeginInit();
            ((ISupportInitialize)(this.lblWelcomeDetail)).BeginInit();
            ((ISupportInitialize)(this.ProgressBar)).BeginInit();
            ((ISupportInitialize)(this.rbCreateDatabase)).BeginInit();
            ((ISupportInitialize)(this.rbRestoreDatabase)).BeginInit();
            ((ISupportInitialize)(this.rbHostedDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWelcomeText
            // 
            this.lblWelcomeText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblWelcomeText.AutoSize = false;
            this.lblWelcomeText.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeText.Location = new Point(3, 3);
            this.lblWelcomeText.Name = "lblWelcomeText";
            this.lblWelcomeText.Size = new Size(639, 53);
            this.lblWelcomeText.TabIndex = 0;
            this.lblWelcomeText.Text = "Welcome to MemberTies!";
            this.lblWelcomeText.TextAlignment = ContentAlignment.MiddleCenter;
            this.lblWelcomeText.ThemeName = "ControlDefault";
            this.lblWelcomeText.ToolTipText = null;
            // 
            // lblWelcomeDetail
            // 
            this.lblWelcomeDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblWelcomeDetail.AutoSize = false;
            this.lblWelcomeDetail.Location = new Point(4, 63);
            this.lblWelcomeDetail.Name = "lblWelcomeDetail";
            this.lblWelcomeDetail.Size = new Size(638, 99);
            this.lblWelcomeDetail.TabIndex = 1;
            this.lblWelcomeDetail.Text = "Welcome \r\nDetail\r\nText";
            this.lblWelcomeDetail.TextAlignment = ContentAlignment.TopLeft;
            this.lblWelcomeDetail.ThemeName = "ControlDefault";
            this.lblWelcomeDetail.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mtSeparatorHorz1.BackColor = Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new Point(3, 165);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new Size(637, 3);
            this.mtSeparatorHorz1.TabIndex = 4;
            // 
            // ucCreateDatabase
            // 
            this.ucCreateDatabase.Location = new Point(18, 252);
            this.ucCreateDatabase.Name = "ucCreateDatabase";
            this.ucCreateDatabase.Size = new Size(578, 192);
            this.ucCreateDatabase.TabIndex = 12;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ProgressBar.Location = new Point(9, 471);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new Size(626, 24);
            this.ProgressBar.TabIndex = 15;
            this.ProgressBar.Text = "Ready...";
            // 
            // rbCreateDatabase
            // 
            this.rbCreateDatabase.CheckState = CheckState.Checked;
            this.rbCreateDatabase.Location = new Point(18, 173);
            this.rbCreateDatabase.Name = "rbCreateDatabase";
            this.rbCreateDatabase.Size = new Size(229, 18);
            this.rbCreateDatabase.TabIndex = 17;
            this.rbCreateDatabase.Text = "I am a new user and need a new database";
            this.rbCreateDatabase.ToggleState = ToggleState.On;
            // 
            // rbRestoreDatabase
            // 
            this.rbRestoreDatabase.Location = new Point(18, 197);
            this.rbRestoreDatabase.Name = "rbRestoreDatabase";
            this.rbRestoreDatabase.Size = new Size(321, 18);
            this.rbRestoreDatabase.TabIndex = 18;
            this.rbRestoreDatabase.TabStop = false;
            this.rbRestoreDatabase.Text = "I need to restore a database from a MemberTies backup file.";
            // 
            // rbHostedDatabase
            // 
            this.rbHostedDatabase.Location = new Point(18, 221);
            this.rbHostedDatabase.Name = "rbHostedDatabase";
            this.rbHostedDatabase.Size = new Size(317, 18);
            this.rbHostedDatabase.TabIndex = 19;
            this.rbHostedDatabase.TabStop = false;
            this.rbHostedDatabase.Text = "I need to connect to a Hosted database on a remote server.";
            // 
            // mtSeparatorHorz2
            // 
            this.mtSeparatorHorz2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mtSeparatorHorz2.BackColor = Color.Transparent;
            this.mtSeparatorHorz2.BorderStyle = BorderStyle.Fixed3D;
            this.mtSeparatorHorz2.CausesValidation = false;
            this.mtSeparatorHorz2.Location = new Point(4, 246);
            this.mtSeparatorHorz2.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz2.Name = "mtSeparatorHorz2";
            this.mtSeparatorHorz2.Size = new Size(637, 3);
            this.mtSeparatorHorz2.TabIndex = 20;
            // 
            // ucServerNotRunning
            // 
            this.ucServerNotRunning.IsServerRunning = true;
            this.ucServerNotRunning.Location = new Point(169, 178);
            this.ucServerNotRunning.Name = "ucServerNotRunning";
            this.ucServerNotRunning.Size = new Size(306, 148);
            this.ucServerNotRunning.TabIndex = 21;
            this.ucServerNotRunning.Visible = false;
            // 
            // WelcomeUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ucServerNotRunning);
            this.Controls.Add(this.mtSeparatorHorz2);
            this.Controls.Add(this.rbHostedDatabase);
            this.Controls.Add(this.rbRestoreDatabase);
            this.Controls.Add(this.rbCreateDatabase);
            this.Controls.Add(this.ucCreateDatabase);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.lblWelcomeDetail);
            this.Controls.Add(this.lblWelcomeText);
            this.Name = "WelcomeUserControl";
            this.Size = new Size(645, 501);
            ((ISupportInitialize)(this.lblWelcomeText)).EndInit();
            ((ISupportInitialize)(this.lblWelcomeDetail)).EndInit();
            ((ISupportInitialize)(this.ProgressBar)).EndInit();
            ((ISupportInitialize)(this.rbCreateDatabase)).EndInit();
            ((ISupportInitialize)(this.rbRestoreDatabase)).EndInit();
            ((ISupportInitialize)(this.rbHostedDatabase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

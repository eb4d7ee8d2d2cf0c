#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Prompts;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Theme;
using NLog;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.RadControlSpy;
using Telerik.WinControls.UI;
using Application = System.Windows.Forms.Application;

#endregion

namespace prironor.Shared.Base
{
	public class ViewBase : RadForm
	{
		#region Fields and Constants

		protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
		private IContainer components;
		protected DefaultTheme DefaultTheme1;
		private ViewDataDto _viewDataParm;
		private RadControlSpyForm _spyForm;
		private bool _allowControlSpy;
		private MtBusyPanel _coverPanel;
		private RadWaitingBar _waitingBar;
		private RadProgressBar _progressBar;
		private const string CoverPanelName = "pnlBusy";
		private const string WaitingBarName = "waitBar";
		private const string ProgressBarName = "progBar";
		private IHelpMessageListenerService _helpListener;
		private string _helpControlName;

		#endregion

		#region Properties

		public bool SaveWindowStateOnClose { get; set; } = true;
		protected IViewService ViewSvc { get; private set; }
		protected bool IsFormBusy { get; private set; }
		protected ISecurityService SecuritySvc { get; private set; }

		#endregion

		#region Events          

		/// <summary>
		/// Notifies the main shell that the form was successfully displayed.
		/// </summary>
		public event EventHandler OnFormDisplayed;

		/// <summary>
		/// Notifies the main shell that the form is busy/not busy.
		/// </summary>
		public event EventHandler<BooleanEventArgs> OnFormBusyChanged;

		/// <summary>
		/// Provides a way for derived forms to be notified that all initialization processes have been completed.
		/// Useful for taking control of the UI (activating a tab, changing a view, etc.) from the shell.
		/// </summary>
		public event EventHandler OnFormInitComplete;

		#endregion

		#region Control State Properties - Defaults and Protected Methods

		/// <summary>
		/// This property is set if the form decides that it cannot be properly initialized.
		/// An example would be if the user context is not set properly to display the form.  Can be set in the
		/// InitializeForm() method.
		/// </summary>
		private bool IsAbortFormDisplay { get; set; }

		/// <summary>
		/// Used to cancel changes at any time.  This changes how the shell processes the form on close.
		/// I.E. If set, then the shell will close the form without checking for changes/applying changes.
		/// </summary>
		protected bool IsCancelChanges { get; set; }

		/// <summary>
		/// Set by the derived form if it does not want to be closed for some reason.  For instance if a
		/// long running process is in progress and it is not safe for the form to close.
		/// This would be similar to "IsBusy" but the "IsBusy" flag could be changed to allow closing while
		/// this flag will always prevent the form from being closed.
		/// </summary>
		protected bool IsPreventClose { get; set; }

		/// <summary>
		/// A property that indicates if there is a background process running that would inhibit this form from closing.  The BackgroundProcessAllowCloseFunc
		/// MUST be set for this property to have any effect.  The Func should be a blocking function that either allows closure or prevents it. The default
		/// action is to allow closure.
		/// </summary>
		protected bool IsBackgroundProcessRunning { get; set; }

		/// <summary>
		/// Function to determine whether or not this form that has a background process running can close.  True = form is allowed to close,
		/// False = prevent from form from closing.  This function is called only when IsBackgroundProcessRunning returns True, else this is
		/// not used.
		/// </summary>
		protected Func<bool> BackgroundProcessAllowCloseFunc { get; set; }
		protected string HelpControlName
		{
			get
			{
				if (!string.IsNullOrEmpty(_helpControlName))
				{
					return _helpControlName;
				}

				// Falls back to the runtime type name, so derived forms get their own help key
				// without setting one.
				return GetType().Name;
			}
			private set
			{
				_helpControlName = value;
			}
		}
		protected void SetHelpControlName(string controlName)
		{
			HelpControlName = string.IsNullOrEmpty(controlName) ? GetType().Name : controlName;
		}


		#endregion

		#region Methods
		public void ChangeUiThread(Action action)
		{
			// Invoke blocks the calling thread until the action has run on the UI thread.
			if (InvokeRequired)
			{
				Invoke(action);

				return;
			}

			action.Invoke();
		}

		/// <summary>
		/// Sets the data transfer object to be passed into the view's InitializeForm method.
		/// </summary>
		/// <param name="viewData"></param>
		public void SetParm(ViewDataDto viewData)
		{
			_viewDataParm = viewData;
		}

		protected void SetIsMainApplicationForm()
		{
			// This sets the theme for the whole application, so it should be called only from the
			// main form.
			ThemeResolutionService.ApplicationThemeName = "ControlDefault";
			_helpListener = MefService.GetExportedValue<IHelpMessageListenerService>();
			_helpListener.Initialize();
		}

		/// <summary>
		/// Override InitializeForm() in the derived form if this functionality is needed.
		/// </summary>
		/// <returns></returns>
		protected virtual IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
		{
			return new Ok();
		}

		protected virtual void OnApplicationExit(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				Application.Exit();
			}
			finally
			{
				// The cursor is reset even if Exit throws.
				Cursor.Current = Cursors.Default;
			}

		}

		/// <summary>
		/// Helper Method to Check if the Arguments are the correct Type
		/// Used by Parameter-Constructors especially the ViewManager-Construction
		/// </summary>
		/// <param name="args">actual Arguments</param>
		/// <param name="expected">Expected Arguments</param>
		/// <returns></returns>
		protected bool CheckArgs(object[] args, params Type[] expected)
		{
			if (args.Length != expected.Length)
			{
				return false;
			}

			for (int i = 0; i < expected.Length; i++)
			{
				// Types must match exactly, so a subclass fails. A null element throws instead of
				// returning false.
				if (args[i].GetType() != expected[i])
				{
					return false;
				}
			}
			return true;
		}

		protected void LogOpenCloseEvent(EventLogArea logArea, string logText)
		{
			try
			{
				Messenger.Default.Send(new EventLogMessage(logArea, EventLogAction.OpenForm, logText));
				// Each call adds another Closed handler, so calling this twice logs the close
				// twice.
				Closed += (s, e) => Messenger.Default.Send(new EventLogMessage(logArea, EventLogAction.CloseForm, logText));
			}
			catch (Exception)
			{
				Log.Warn("Could not log open/close event.");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((ISupportInitialize)this).BeginInit();
			SuspendLayout();
			BackColor = System.Drawing.Color.WhiteSmoke;
			ClientSize = new System.Drawing.Size(292, 270);
			HelpButton = true;
			Name = "ViewBase";
			RootElement.ApplyShapeToControl = true;
			Text = "ViewBase";
			((ISupportInitialize)this).EndInit();
			ResumeLayout(false);
		}

		#endregion

		#region Events - Forms

		public ViewBase()
		{
			ShowIcon = false;
			InitializeComponent();

			// Detaching before attaching keeps each handler attached at most once.
			Load -= FormLoadingBase;
			Load += FormLoadingBase;
			Shown -= FormShownBase;
			Shown += FormShownBase;
			FormClosing -= OnFormClosing;
			FormClosing += OnFormClosing;
			FormClosed -= OnFormClosed;
			FormClosed += OnFormClosed;
			// Lets the form see F1 and Ctrl+Shift+S before the focused control does.
			KeyPreview = true;
			KeyUp -= ViewBase_KeyUp;
			KeyUp += ViewBase_KeyUp;
			HelpButtonClicked -= OnHelpButtonClicked;
			HelpButtonClicked += OnHelpButtonClicked;

			SetupControlSpy();
		}

		/// <summary>
		/// Initialize the form Properties.  Originally intended for programmatically adjusting controls that were not fixed
		/// in the designer.  Could be used to set values that aren't stored in the database. Examples areas would be 
		/// setting column widths in a grid, initializing listboxes with data that is fixed in code, enabling/disabling
		/// control properties, etc.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void FormLoadingBase(object sender, EventArgs eventArgs)
		{
			DoubleBuffered = true;

			Log.Debug("Loading " + Name);

			// Outside design mode only, so ViewSvc and SecuritySvc stay null in the designer. When
			// no saved state is restored, only MDI children are maximised.
			if (!IsDesignMode)
			{
				ViewSvc = MefService.GetExportedValue<IViewService>();
				SecuritySvc = MefService.GetExportedValue<ISecurityService>();
				if (!ViewSvc.RestoreWindowState(this))
				{
					if (IsMdiChild)
						WindowState = FormWindowState.Maximized;
				}
			}

			BackColor = CommonColors.FormBkgColor; 
			// Derived object manually sets the object properties
			IResult result = InitializeForm(sender, eventArgs, _viewDataParm);
			switch (result)
			{
				case Ok _:
					{
						// Registered only after a successful init, without a token as the senders
						// (the exception service, the main window) send it to every form. A failed
						// or unrecognised result never gets the shell's kill-busy message.
						Messenger.Default.Register<ShellKillBusyMessages>(this, ProcessShellKillBusyMessages);
						IsAbortFormDisplay = false;
						OnFormInitComplete?.Invoke(this, null);
						break;
					}
				case Cancel _:
					{
						Log.Debug("Initialization of " + Name + " cancelled.");
						IsAbortFormDisplay = true;
						TryToClose();
						break;
					}
				case SecurityFail _:
					{
						Log.Info("User is not allowed to open " + Name + ".");
						IsAbortFormDisplay = true;
						TryToClose();
						break;
					}
				// A result that is not Ok, Cancel, SecurityFail or an error leaves the form open.
				// It is not registered for kill-busy messages and does not raise
				// OnFormInitComplete.
				default:
					{
						if (result.IsError)
						{
							var exceptionService = MefService.GetExportedValue<IExceptionService>();
							exceptionService.HandleErrorResult(result);
							IsAbortFormDisplay = true;
							TryToClose();
							break;
						}

						break;
					}
			}
		}

		// sometimes closing a form will fail if trying to close invoked after loading (although form will appear closed);
		// calling close from BeginInvoke seems to resolve the situation
		private void TryToClose()
		{
			try
			{
				BeginInvoke(new MethodInvoker(Close));
			}
			catch (Exception)
			{
				// ignored
			}
		}


		/// <summary>
		/// Is called once form is fully displayed.  Can be used by given form class a signal that the form is ready
		/// for processing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void FormShownBase(object sender, EventArgs eventArgs)
		{
			Log.Debug("Opening " + Name);
			BringToFront();
			OnFormDisplayed?.Invoke(sender, eventArgs);
		}

		/// <summary>
		/// Is called before form closes - do a cancel here if there's any concern over closing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			// Reset first so a cancel left over from an earlier handler never sticks. The checks
			// below run in a fixed order: forced app exit, aborted display and cancelled changes
			// all close with no prompt, ahead of the background, prevent-close and busy checks.
			e.Cancel = false;

			if (ApplicationService.IsAppForceClosing)
				return;

			// Check to make sure the calling form is not flagging to abort close state - this is not the same as cancel
			if (IsAbortFormDisplay)
			{
				Log.Debug(Name + " display was aborted.");
				return;
			}

			// Custom cancel change if form has made the choice to propagate buffer changes
			// I.E. let the EF handle tracking changes - just don't do closing updates
			if (IsCancelChanges)
			{
				Log.Info(Name + " changes were cancelled.");
				return;
			}

			if (IsBackgroundProcessRunning)
			{
				Log.Info(Name + " cannot close due to an active background process.");

				//run action for closing background process - logging and whether or not to allow forced close
				if (BackgroundProcessAllowCloseFunc != null && !BackgroundProcessAllowCloseFunc())
				{
					e.Cancel = true;
					return;
				}

			}

			if (IsPreventClose)
			{
				Log.Info(Name + " close process is blocked.");
				e.Cancel = true;
				return;
			}

			if (!IsFormBusy) 
				return;

			const string CLOSE_WARNING = "The system is busy performing the requested process. " +
				"\nClosing the window now may cause errors or make the system unstable. " +
				"\nPlease wait for the current process to complete, or if you " +
				"\nchoose to close, please contact Support and report the issue." +
				"\n\nDo you want to force the window to close?";

			Log.Info(CLOSE_WARNING);

			if (!AllowForceCloseWarning())
				e.Cancel = true;
		}

		/// <summary>
		/// Is called after the form has been closed.
		/// </summary>
		private void OnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
		{
			Log.Debug(Name + " closed.");
			Messenger.Default.Unregister<ShellKillBusyMessages>(this);

			// Closes any open spy window together with the form.
			_spyForm?.Close();
		}

		#endregion

		#region Events - Control Spy

		private void ViewBase_KeyUp(object sender, KeyEventArgs args)
		{
			switch (args.KeyCode)
			{
				case Keys.S:
					{
						// The spy is reachable only when _allowControlSpy is set, and
						// SetupControlSpy leaves it false.
						if (args.Control && args.Shift && _allowControlSpy)
						{
							ShowSpyForm();
							args.Handled = true;
						}
						break;
					}
				case Keys.F1:
					{
						Messenger.Default.Send(new ActionViewHelpMessage(HelpControlName));
						args.Handled = true;
						break;
					}
			}
		}

		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			Messenger.Default.Send(new ActionViewHelpMessage(HelpControlName));
			// Cancelling stops WinForms from entering its own help-cursor mode, so only the help
			// message is used.
			e.Cancel = true;
		}

		private void SetupControlSpy()
		{
			_allowControlSpy = false;
		}

		private void ShowSpyForm()
		{
			if (_spyForm == null)
			{
				_spyForm = new RadControlSpyForm();
			}

			_spyForm.Closed -= SpyForm_Closed;
			_spyForm.Closed += SpyForm_Closed;
			_spyForm?.Show();
		}

		private void SpyForm_Closed(object sender, EventArgs e)
		{
			// Disposed and cleared so the next Ctrl+Shift+S creates a fresh spy form.
			_spyForm.Dispose();
			_spyForm = null;
		}

		#endregion

		#region Member Methods Busy Overlay in Controlled by Base Class - Moved from MvvmFormBase class (Not using MVVM anymore and wanted standardization across apps)

		public void SetProgressOverlay(bool isBusy, string barText, int startValue = 0)
		{
			ChangeUiThread(() =>
			{
				if (isBusy)
				{
					// remove any existing overlay
					if (_coverPanel != null || _progressBar != null)
					{
						RemoveExistingBusyPanels();
					}

					CreateCoverPanel();
					// Text shows only when startValue is 0, with "Please Wait" if barText is null.
					// For example, startValue 40 gives an empty label, visible indicators and a
					// bar at 40 of 0-100.
					var text = startValue == 0 ? (barText ?? "Please Wait") : string.Empty;
					var showProgressIndicators = startValue > 0;
					_progressBar = new RadProgressBar
					{
						Name = ProgressBarName,
						Text = text,
						Size = new System.Drawing.Size(180, 24),
						ShowProgressIndicators = showProgressIndicators,
						Minimum = 0,
						Maximum = 100,
						Value1 = startValue
					};
					Controls.Add(_progressBar);
					_progressBar.Center();
					// The bar is added before the cover panel, then both are brought to front in
					// this order, so the bar ends up above the panel.
					if (_coverPanel != null)
					{
						Controls.Add(_coverPanel);
						_coverPanel.BringToFront();
					}

					_progressBar.BringToFront();
					// Pumps messages so the overlay paints before the caller continues blocking
					// work on the UI thread.
					Application.DoEvents();
				}
				else
				{
					RemoveExistingBusyPanels();
					Cursor.Current = Cursors.Default;
				}
				IsFormBusy = isBusy;
				UseWaitCursor = isBusy;
			});

			// Raised outside the UI marshalling, on the caller's thread. Because Invoke is
			// synchronous, it fires after the overlay has changed.
			OnFormBusyChanged?.Invoke(this, new BooleanEventArgs(isBusy));
		}

		public void SetProgressOverlayValues(int progressPercentage, string text)
		{
			ChangeUiThread(() =>
			{
				// Does nothing unless a progress overlay is up. After SetBusyOverlay the progress
				// bar is null, so the values are ignored. The percentage is expected in 0-100.
				if (IsFormBusy && _progressBar != null)
				{
					_progressBar.Text = text;
					
					// use progress indicators if progress greater than 0
					_progressBar.ShowProgressIndicators = progressPercentage > 0;
					
					// value of progress in percentage from 0 - 100;
					_progressBar.Value1 = progressPercentage;
				}
			});
		}

		public void SetBusyOverlay(bool isBusy, bool showWaitingBar = false)
		{
			ChangeUiThread(() =>
			{
				if (isBusy)
				{
					// remove any existing overlay
					if (_coverPanel != null || _waitingBar != null)
					{
						RemoveExistingBusyPanels();
					}

					CreateCoverPanel();
					if (showWaitingBar)
					{
						CreateWaitingBar();
					}

					// if cover panel is not null then add the panel/waiting bar to the control
					if (_coverPanel != null)
					{
						Controls.Add(_coverPanel);
						_coverPanel.BringToFront();
					}
					if (showWaitingBar && _waitingBar != null)
					{
						_waitingBar.BringToFront();
						_waitingBar.StartWaiting();
					}
					else
					{
						Cursor.Current = Cursors.WaitCursor;

					}
					Application.DoEvents();
				}
				else
				{
					RemoveExistingBusyPanels();
					Cursor.Current = Cursors.Default;
				}
				IsFormBusy = isBusy;
				// With a waiting bar the bar itself shows activity, so the wait cursor is used
				// only without one.
				UseWaitCursor = isBusy && !showWaitingBar;
			});

			OnFormBusyChanged?.Invoke(this, new BooleanEventArgs(isBusy));
		}

		private void ProcessShellKillBusyMessages(ShellKillBusyMessages msg)
		{
			// Clears prevent-close as well as the overlay, so the shell can close a form that is
			// stuck busy.
			IsPreventClose = false;
			SetBusyOverlay(false);
		}

		private void CreateCoverPanel()
		{
			_coverPanel = new MtBusyPanel
			{
				Name = CoverPanelName,
				Location = new System.Drawing.Point(0, 0),
				Size = ClientSize,
				BackColor = System.Drawing.Color.Gray,
				Opacity = 0
			};
		}

		private void CreateWaitingBar()
		{
			_waitingBar = new RadWaitingBar
			{
				Name = WaitingBarName,
				WaitingStyle = WaitingBarStyles.Throbber,
				Text = "Please Wait",
				ShowText = true,
				Size = new System.Drawing.Size(180, 24),
				WaitingDirection = ProgressOrientation.Right
			};
			Controls.Add(_waitingBar);
			_waitingBar.Center();
		}

		private void RemoveExistingBusyPanels()
		{
			// The search is by name and not recursive, so only overlays added directly to this
			// form are found.
			var controls = Controls.Find(CoverPanelName, false);
			foreach (var c in controls)
			{
				Controls.Remove(c);
			}

			_coverPanel = null;

			controls = Controls.Find(WaitingBarName, false);
			foreach (var c in controls)
			{
				Controls.Remove(c);
			}
			controls = Controls.Find(ProgressBarName, false);
			foreach (var c in controls)
			{
				Controls.Remove(c);
			}

			_waitingBar = null;
			_progressBar = null;

		}

		private bool AllowForceCloseWarning()
		{
			// if  app forcing close then just allow it to close
			if (ApplicationService.IsAppForceClosing)
				return true;

			var buttonChoice = PromptResultTypeEnum.Cancel;
			const PromptDefaultButtonEnum defaultButton = PromptDefaultButtonEnum.ButtonCancel;

			var promptText = "The system is busy performing the requested process. " +
				"\nClosing the window now may cause errors or make the system unstable. " +
				"\nPlease wait for the current process to complete, or if you " +
				"\nchoose to close, please contact Support and report the issue." +
				"\n\nDo you want to force the window to close?";

			// The choice is read as soon as Send returns, so this relies on the prompt's callback
			// having run by then. If nothing answers the prompt, the choice stays Cancel and the
			// close is blocked.
			var yesNoPrompt = new PromptYesNo(promptText, PromptIconEnum.Warning, buttonChoice1 => buttonChoice = buttonChoice1, defaultButton);

			Messenger.Default.Send(yesNoPrompt);

			return buttonChoice == PromptResultTypeEnum.Yes;
		}
		#endregion
	}
}

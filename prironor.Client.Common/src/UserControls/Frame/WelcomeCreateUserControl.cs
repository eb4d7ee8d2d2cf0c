/*
 * Collects a database name, user name and optional password for a new database, and passes the
 * work to a view model. InitializeDataBindings and InitializeValidation both read SourceVm, which
 * is only set in InitializeStart, so InitializeStart has to run first. Text boxes and the toggle
 * stay in two-way sync with the view model. The create button, the password boxes and the match
 * indicator follow view model flags. Each create click re-checks the server through the shared
 * warning panel and runs the tool only when the panel reports it running.
 */
using prironor.Client.Common.ViewModels.Frame;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Frame
{
	public partial class WelcomeCreateUserControl : MtUserControlBase
	{
		/// <summary>
		/// Panel passed in as the second argument, kept so every create click can re-check the
		/// server.
		/// </summary>
		private ServerNotRunningPanel _serverWarningPanel;

		#region SourceViewModel -----------------------------------------

		private WelcomeCreateViewModel SourceVm { get; set; }

		#endregion SourceViewModel --------------------------------------

		public WelcomeCreateUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		protected override IResult InitializeStart(params object[] args)
		{
			// Arguments must be, in this order, an Action<int, string> and a
			// ServerNotRunningPanel; otherwise an invalid-argument error is returned and nothing
			// is set up.
			if (!CheckArgs(args, typeof(Action<int, string>), typeof(ServerNotRunningPanel)))
			{
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}

			// Step callback is handed on to the view model unchanged.
			Action<int, string> setServerStep = (Action<int, string>)args[0];

			_serverWarningPanel = (ServerNotRunningPanel)args[1];

			IDirectoryService directoryService = MefService.GetExportedValue<IDirectoryService>();

			SourceVm = new WelcomeCreateViewModel(VmSvcPkg, directoryService, setServerStep);

			var result = SourceVm.Initialize(this);

			// On a failed view model initialization the error returns before the click handler is
			// attached, so the button stays inert.
			if (result.IsError)
			{
				return result;
			}

			// Sets the event handler for the click of the create button
			// and the image of the password match indicator
			SetupButtons();

			return new Ok();
		}

		public override void SetInitialCursorPosition()
		{
			// Put the cursor in the database name textbox
			tbDatabaseName.Focus();
		}

		// DataBindings
		protected override IResult InitializeDataBindings()
		{
			// Allow the create button to be enabled when the source VM is updated
			BindingService.SetOneWay(btnCreate, "Enabled", SourceVm, () => SourceVm.IsCreateAllowed);

			// Two-way bindings push each keystroke into the settings object because the update
			// mode is OnPropertyChanged.
			BindingService.Set(tbDatabaseName, "Text", SourceVm.CreateDatabaseSettings, () => SourceVm.CreateDatabaseSettings.DatabaseName, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set(tbUserName, "Text", SourceVm.CreateDatabaseSettings, () => SourceVm.CreateDatabaseSettings.NewUserName, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set(tgUsePassword, "Value", SourceVm, () => SourceVm.IsUsePassword, DataSourceUpdateMode.OnPropertyChanged, true);

			BindingService.SetOneWay(tbPassword, "Enabled", SourceVm, () => SourceVm.IsUsePassword);
			BindingService.Set(tbPassword, "Text", SourceVm.PasswordData, () => SourceVm.PasswordData.Password, DataSourceUpdateMode.OnPropertyChanged, true);

			BindingService.SetOneWay(tbConfirmPassword, "Enabled", SourceVm, () => SourceVm.IsUsePassword);
			BindingService.Set(tbConfirmPassword, "Text", SourceVm.PasswordData, () => SourceVm.PasswordData.ConfirmPassword, DataSourceUpdateMode.OnPropertyChanged, true);

			// Passwords data binding
			BindingService.SetOneWay(imgNewPasswordMatch, "Visible", SourceVm.PasswordData, () => SourceVm.PasswordData.IsPasswordHasValueAndMatched);

			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			var rule = new ValidationRule
			{
				TargetControl = tbDatabaseName,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () =>
				{
					// Only enforced while the control is active; when inactive, an empty name
					// passes.
					if (IsActive && string.IsNullOrEmpty(tbDatabaseName.Text))
						return false;
					else
						return true;
				}
			};
			rules.Add(rule);

			rule = new ValidationRule
			{
				TargetControl = tbUserName,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () =>
				{
					if (string.IsNullOrEmpty(tbUserName.Text))
						return false;
					else
						return true;
				}
			};
			rules.Add(rule);

			rule = new ValidationRule
			{
				TargetControl = tbUserName,
				ErrorMessage = "The specified user name is reserved. Please choose another.",
				ValidationTest = () =>
				{
					// Lowercasing makes the reserved-name check case-insensitive, e.g. "Root"
					// becomes "root" and fails.
					var userName = tbUserName.Text.ToLower();

					if (userName == "mtadmin" || userName == "system" ||
						userName == ".system" || userName == "root")
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			};
			rules.Add(rule);


			rule = new ValidationRule
			{
				TargetControl = tbConfirmPassword,
				ErrorMessage = "Passwords do not match.",
				ValidationTest = () =>
				{
					// A mismatch is reported only when passwords are in use and at least one box
					// has data, so with the toggle on and both boxes empty the rule passes.
					if (SourceVm.IsUsePassword)
					{
						if (SourceVm.PasswordData.IsPasswordHasData ||
							SourceVm.PasswordData.IsConfirmPasswordHasData)
						{
							if (!SourceVm.PasswordData.IsPasswordsMatch)
							{
								return false;
							}
						}
					}
					return true;
				}
			};
			rules.Add(rule);

			return new Ok();
		}

		/// <summary>
		/// Nothing is saved here; creation happens only through the create button.
		/// </summary>
		public override bool SaveChanges()
		{
			return true;
		}

		// Methods ---------------------------------------------------

		// Sets the event handler for the click of the create button
		// and the image of the password match indicator
		private void SetupButtons()
		{
			btnCreate.Click += BtnCreate_Click;

			// The indicator always carries the success icon; its Visible binding decides whether
			// it shows.
			imgNewPasswordMatch.Image = Images.IconSuccess16;
		}

		private void BtnCreate_Click(object sender, EventArgs e)
		{
			// Have to check the server every time we click to run anything on the server
			_serverWarningPanel.CheckServerStatus();

			// Read right after CheckServerStatus so the decision uses the fresh status; when the
			// server is not running the click does nothing further.
			if (_serverWarningPanel.IsServerRunning)
			{
				SourceVm.RunTool();
			}
		}
	}
}

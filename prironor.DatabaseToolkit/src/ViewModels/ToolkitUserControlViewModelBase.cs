/*
 * Holds what every toolkit tool view model shares: its tool type, the bound result message, icon
 * and visibility, and overridable run, reset and browse actions. SetResult and ClearResults
 * together drive the result area; ToolkitViewModel calls SetResult on the active tool when a
 * result arrives. WarnIfActiveDatabase lets a tool ask for confirmation before it acts on the
 * database whose folder was passed as the first command-line argument.
 */
using System;
using System.Drawing;
using System.Linq;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit.ViewModels
{
	public abstract class ToolkitUserControlViewModelBase : MtViewModelBase, IToolkitViewModel
	{
		#region Constructor

		protected ToolkitUserControlViewModelBase(VmServicePkg svcPkg, ToolkitToolType toolType) : base(svcPkg)
		{
			ToolType = toolType;
		}

		#endregion

		#region Properties

		public ToolkitToolType ToolType { get; }

		#endregion

		#region IResultSetter

		private string _resultMessage;
		private Image _resultImage;
		private bool _isResultsVisible;

		public string ResultMessage
		{
			get => _resultMessage;
			set => SetValue(ref _resultMessage, value, false);
		}

		public Image ResultImage
		{
			get => _resultImage;
			set => SetValue(ref _resultImage, value, false);
		}

		public bool IsResultsVisible
		{
			get => _isResultsVisible;
			set => SetValue(ref _isResultsVisible, value, false);
		}

		/// <summary>
		/// Chooses the success or failure 24-pixel icon and makes the result area visible in one
		/// call.
		/// </summary>
		public void SetResult(bool isSuccessful, string resultText)
		{
			ResultMessage = resultText;
			Image image = isSuccessful ? Images.IconSuccess24 : Images.IconFailure24;
			ResultImage = image;
			IsResultsVisible = true;
		}

		public void ClearResults()
		{
			// The inverse of SetResult: it hides the area and empties both the icon and the text.
			ResultImage = null;
			IsResultsVisible = false;
			ResultMessage = string.Empty;
		}

		#endregion

		public abstract void RunTool();


		public virtual void ResetTool()
		{
		}

		public virtual void BrowseForFile()
		{
		}

		protected bool WarnIfActiveDatabase(DatabaseProfileDto selectedProfile)
		{
			// A null profile has nothing to compare, so the caller is allowed to continue.
			if (selectedProfile == null)
			{
				return true;
			}

			// Any() guards the index 0 access; with no arguments no warning is shown.
			if (ApplicationService.CommandLineArgs.Any() &&
				selectedProfile.DatabaseFolder.Equals(ApplicationService.CommandLineArgs[0],
					StringComparison.CurrentCultureIgnoreCase))
			{
				string dbUsageMessage =
					$"You have selected the database that was active in {ApplicationService.WeltaLinShortName} when the {ApplicationService.ApplicationShortName} was started.  Please ensure that {ApplicationService.WeltaLinShortName} has closed before continuing.";
				// Returns the user's choice, so Cancel makes the caller abort.
				return InputSvc.OkCancel(dbUsageMessage, true);
			}

			return true;
		}
	}
}

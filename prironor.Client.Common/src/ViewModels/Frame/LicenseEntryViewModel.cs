/*
 * Shows a license notice chosen from the status in a LicenseDto and lets the user paste license
 * text to install. OnInitialize must run first: it picks the colour, title and HTML-wrapped notice
 * for the status and decides whether dismissing exits the application. InstallLicense parses the
 * licensee name and key out of the pasted text, asks for confirmation through InputSvc, saves both
 * as preferences, and then sends a restart or exit message. Failures reach the user through
 * notification messages and through the InstallResultText and InstallResultTextVisible pair, which
 * ClearResultText resets at the start of each attempt.
 */
using System;
using System.Drawing;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Frame
{
	public class LicenseEntryViewModel : MtViewModelBase
	{
		#region Fields

		private readonly LicenseDto _licenseDto;
		private string _licenseText;
		private string _titleText;
		private string _noticeText;
		private string _installResultText;
		private bool _installResultTextVisible;
		/// <summary>
		/// Markers that bracket the two values in the pasted text, as in "[NAME:North Office]" and
		/// "[KEY:AB12]"; each value ends at the first Terminator after its marker, so a value
		/// cannot contain "]".
		/// </summary>
		private const string LicenseStartKey = "[NAME:";
		private const string CodeStartKey = "[KEY:";
		private const string Terminator = "]";
		private const string FailText = "Install Failed";
		private const string CancelText = "Install Cancelled";

		#endregion

		public LicenseEntryViewModel(VmServicePkg svcPkg, LicenseDto licenseDto) : base(svcPkg)
		{
			_licenseDto = licenseDto;
		}

		public string LicenseText
		{
			get { return _licenseText; }
			set { SetValue(ref _licenseText, value); }
		}

		public string TitleText
		{
			get { return _titleText; }
			set { SetValue(ref _titleText, value); }
		}

		public string NoticeText
		{
			get { return _noticeText; }
			set { SetValue(ref _noticeText, value); }
		}

		public string InstallResultText
		{
			get { return _installResultText; }
			set { SetValue(ref _installResultText, value); }
		}

		/// <summary>
		/// Set only by OnInitialize, and true only for the Disabled status; it decides both the
		/// button label and what Dismiss sends.
		/// </summary>
		private bool IsExitOnDismiss { get; set; }

		public bool InstallResultTextVisible
		{
			get { return _installResultTextVisible; }
			set { SetValue(ref _installResultTextVisible, value); }
		}

		public string DismissButtonText => IsExitOnDismiss ? "Exit" : "Dismiss";

		public Color BackgroundColor { get; private set; }

		/// <summary>
		/// Evaluated on every read by validating the parent control's children; InstallLicense
		/// stops at once when it is false.
		/// </summary>
		public bool IsInstallAllowed => ParentControl.ValidateChildren();

		protected override IResult OnInitialize(object[] args)
		{
			ClearResultText();
			IsExitOnDismiss = false;
			// A status matched by no case leaves the colour and texts as they were, which on a
			// first call means unset.
			switch (_licenseDto.CurrentStatus)
			{
				case LicenseStatusEnum.Expirable:
					BackgroundColor = CommonColors.LicenseNoticeOtherBkgColor;
					TitleText = "Registration Notice";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeNoLicense);
					break;
				case LicenseStatusEnum.Expiring:
					BackgroundColor = CommonColors.LicenseNoticeOtherBkgColor;
					TitleText = "Registration Notice - Expiring Soon";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeExpiring);
					break;
				case LicenseStatusEnum.Expired:
					BackgroundColor = CommonColors.LicenseNoticeExpiredBkgColor;
					TitleText = "Registration Notice - Expired License";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeExpired);
					break;
				case LicenseStatusEnum.Invalid:
					BackgroundColor = CommonColors.LicenseNoticeExpiredBkgColor;
					TitleText = "Registration Notice - Invalid License";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeInvalid);
					break;
				// Disabled shares the Invalid title but uses the rejected notice and turns Dismiss
				// into an application exit.
				case LicenseStatusEnum.Disabled:
					BackgroundColor = CommonColors.LicenseNoticeExpiredBkgColor;
					TitleText = "Registration Notice - Invalid License";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeRejected);
					IsExitOnDismiss = true;
					break;
				case LicenseStatusEnum.BadVersion:
					BackgroundColor = CommonColors.LicenseNoticeOtherBkgColor;
					TitleText = "Registration Notice - Legacy License";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseNoticeLegacy);
					break;
				case LicenseStatusEnum.WrongVersion:
					BackgroundColor = CommonColors.LicenseNoticeOtherBkgColor;
					TitleText = "Registration Notice - Version Mismatch";
					NoticeText = WrapStringInHtml(_licenseDto.LicenseWrongVersion);
					break;
			}
			// DismissButtonText is computed from IsExitOnDismiss and raises nothing itself, so the
			// bound label only updates through this notification.
			RaisePropertyChanged("DismissButtonText");
			return new Ok();
		}

		public void InstallLicense(bool restartAfter)
		{
			if (!IsInstallAllowed) { return; }

			ClearResultText();
			string licensee;
			string licenseKey;
			try
			{
				// Trace for "x [NAME:North Office] y [KEY:AB12]": the marker is found at 2, pos
				// moves six past it to 8, the next "]" is at 20, and Substring(8, 12) gives "North
				// Office".
				var pos = LicenseText.IndexOf(LicenseStartKey, StringComparison.InvariantCulture);
				if (pos == -1)
				{
					ShowLicenseIncomplete();
					return;
				}
				pos += LicenseStartKey.Length;
				var end = LicenseText.IndexOf(Terminator, pos, StringComparison.InvariantCulture);
				// If no "]" follows, end is -1, Substring gets a negative length and throws, and
				// the catch below turns that into the unknown-license message.
				licensee = LicenseText.Substring(pos, end - pos);

				// The key marker is searched from the start of the text, so the key block may come
				// before or after the name block.
				pos = LicenseText.IndexOf(CodeStartKey, StringComparison.InvariantCulture);
				if (pos == -1)
				{
					ShowLicenseIncomplete();
					return;
				}
				pos += CodeStartKey.Length;
				end = LicenseText.IndexOf(Terminator, pos, StringComparison.InvariantCulture);
				licenseKey = LicenseText.Substring(pos, end - pos);
			}
			catch (Exception)
			{
				ShowLicenseUnknown(LicenseText);
				return;
			}

			// A false answer is treated as a user cancel, and nothing is saved.
			if (!InputSvc.FoundLicenseInfo(licensee, licenseKey))
			{
				InstallResultText = CancelText;
				InstallResultTextVisible = true;
				return;
			}

			try
			{
				// The organisation name is saved before the key; if it fails the key is not
				// touched, and the helper has already set FailText.
				if (!SetOrganizationNamePreference(licensee)) { return; }
				if (!SetLicensePreference(licenseKey)) { return; }
				InstallResultText = "License Installed.";
				InstallResultTextVisible = true;
				if (restartAfter)
				{
					Messenger.Default.Send(new ForceApplicationRestartMessage());
				}
				else
				{
					Messenger.Default.Send(new ForceApplicationExitMessage());
				}
			}
			catch (Exception e)
			{
				ExceptionSvc.HandleException(e);
				InstallResultText = FailText;
			}
		}

		public void Dismiss()
		{
			if (IsExitOnDismiss)
			{
				Messenger.Default.Send(new ExitApplicationMessage());
			}
			else
			{
				Messenger.Default.Send(new LicenseNoticeMessage(false));
			}
		}

		private static string WrapStringInHtml(string text)
		{
			return $@"<html><p>{text}</p></html>";
		}

		/// <summary>
		/// Reads the current preference record, replaces its value and saves it; an error result
		/// goes to ExceptionSvc and returns false so InstallLicense stops.
		/// </summary>
		private bool SetOrganizationNamePreference(string newLicensee)
		{
			var pref = DataSvc.GetPreference(Preference.OrganizationName);
			pref.PreferenceValue = newLicensee;
			var result = DataSvc.SetPreference(pref);
			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
				InstallResultText = FailText;
				return false;
			}
			return true;
		}

		private bool SetLicensePreference(string newLicenseKey)
		{
			var pref = DataSvc.GetPreference(Preference.LicenseKey);
			pref.PreferenceValue = newLicenseKey;
			var result = DataSvc.SetPreference(pref);
			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
				InstallResultText = FailText;
				return false;
			}
			return true;
		}

		private void ClearResultText()
		{
			InstallResultText = "";
			InstallResultTextVisible = false;
		}

		private void ShowLicenseUnknown(string licenseText)
		{
			// The match is case-insensitive because the text is lowered first; it only chooses
			// between two wordings of the failure notice.
			if (licenseText.ToLower().Contains("start here"))
				ShowFailMessage("The license appears to be from a legacy software version. If it has not expired, contact support for a free replacement.");
			else
				ShowFailMessage("This license is not valid or may be from a legacy software version. If it has not expired, contact support for a free replacement.");
			InstallResultText = FailText;
			InstallResultTextVisible = true;
		}

		private void ShowLicenseIncomplete()
		{
			ShowFailMessage("The license information appears to be incomplete or invalid. Be sure you are copying all required information from the license email.");
		}

		private void ShowFailMessage(string msg)
		{
			Messenger.Default.Send(new NotificationOkMessage(msg));
			InstallResultText = FailText;
			InstallResultTextVisible = true;
		}
	}


}

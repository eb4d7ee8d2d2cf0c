/*
 * Lists the sessions that count against the license seats and lets an administrator log one out.
 * OnInitialize must run first: it sets disconnect visibility from admin rights, takes the seat
 * limit from the LicenseDto (reading it from the key while still zero) and loads the list. Each
 * load or disconnect recomputes the title and notice, and GetAvailability compares the list size
 * with the same limit.
 */
using System;
using System.ComponentModel;
using prironor.DataAccess.DataCommands;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Frame
{
	public class SeatsNoticeViewModel : MtViewModelBase
	{
		#region Fields

		private readonly LicenseDto _licenseDto;
		private BindingList<LoggedInUserDto> _loggedInUsers;
		private LoggedInUserDto _selectedUser;
		private bool _isDisconnectVisible;
		private string _titleText;
		private string _noticeText;

		#endregion

		public SeatsNoticeViewModel(VmServicePkg svcPkg, LicenseDto licenseDto) : base(svcPkg)
		{
			_licenseDto = licenseDto;
		}

		public BindingList<LoggedInUserDto> LoggedInUsers
		{
			get { return _loggedInUsers; }
			set { SetValue(ref _loggedInUsers, value); }
		}

		public LoggedInUserDto SelectedUser
		{
			get { return _selectedUser; }
			set { SetValue(ref _selectedUser, value); }
		}

		public bool IsDisconnectVisible
		{
			get { return _isDisconnectVisible; }
			set { SetValue(ref _isDisconnectVisible, value); }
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

		/// <summary>
		/// Copied once during initialisation; later changes to the DTO's seat count are not picked
		/// up.
		/// </summary>
		private int MaxSeats { get; set; }

		public enum SeatAvailability
		{
			Available,
			NotAvailable
		}

		#region Public Methods

		public void OnDisconnectUser()
		{
			DisconnectUser();
		}

		public void OnUserSelected(LoggedInUserDto sender)
		{
			SelectedUser = sender;
		}

		public void OnRefresh()
		{
			RefreshData();
		}

		public SeatAvailability GetAvailability()
		{
			// With 2 seats, 1 listed user gives Available; 2 or more give NotAvailable and refresh
			// the notice texts.
			if (LoggedInUsers.Count < MaxSeats) { return SeatAvailability.Available; }
			SetAvailabilityTexts();
			return SeatAvailability.NotAvailable;
		}

		#endregion

		protected override IResult OnInitialize(object[] args)
		{
			IsDisconnectVisible = DataSvc.CurrentUserIsAdmin;
			if (_licenseDto.Seats == 0)
			{
				var reader = new prironor.Common.Reader();
				reader.SetKey(_licenseDto.LicenseKey);
				_licenseDto.Seats = reader.GetSeatCount();
			}
			MaxSeats = _licenseDto.Seats;
			RefreshData();
			return new Ok();
		}

		#region Private Methods

		private void RefreshData()
		{
			var localIp = IpService.GetLocalIpAddress();
			if (localIp == "0.0.0.0") { Log.Warn("Unable to determine machine IP address for user."); }
			try
			{
				// On failure the previous list and texts stay as they were.
				LoggedInUsers = DataSvc.GetCollection<LoggedInUserDto>(localIp);
			}
			catch (Exception e)
			{
				ExceptionSvc.HandleException(e);
				return;
			}
			SetAvailabilityTexts();
		}

		private void DisconnectUser()
		{
			if (SelectedUser == null)
			{
				Messenger.Default.Send(new NotificationNothingSelected("user"));
				return;
			}
			// Nothing changes unless the user confirms the disconnect.
			if (!InputSvc.DisconnectUser(SelectedUser.UserName)) { return; }
			try
			{
				DataSvc.Command(new LogoutCommand(SelectedUser.UserSecId));
				// The local list is trimmed rather than reloaded; if the logout command throws,
				// the user stays listed.
				LoggedInUsers.Remove(SelectedUser);
				SetAvailabilityTexts();
			}
			catch (Exception e)
			{
				ExceptionSvc.HandleException(e);
			}
		}

		private void SetAvailabilityTexts()
		{
			// Reaching the limit, not only passing it, shows the exceeded text, the same threshold
			// GetAvailability uses.
			if (LoggedInUsers.Count >= MaxSeats)
			{
				TitleText = "Active Connections - Limit Exceeded";
				NoticeText =
					"All of the available seats on your license are in use by other users. These users are shown below. If you would like to add more seats to your license, please contact support.";
			}
			else
			{
				TitleText = "Active Connection - Seats Available";
				NoticeText =
					"Active users are shown below. If you would like to add more seats to your license, please contact support.";
			}
		}

		#endregion

	}
}

/*
 * In-memory state for the login screen: the database profiles in a BindingList, the last user,
 * profile and date, and the auto-login credentials. Only the three auto-login properties carry
 * [DirtyCheck] and go through SetValue; the others are plain auto-properties.
 */
using prironor.Shared.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Login
{
	public class LoginDto: Base.DtoBase
	{
		public BindingList<DatabaseProfileDto> DatabaseProfiles { get; set; }
		public DateTime Created { get; set; }
		public string LastUser { get; set; }
		public string LastProfileName { get; set; }
		public DateTime LastLoginDate { get; set; }

		#region === AUTO LOGIN ===

		private string _autoUser;
		/// <summary>
		/// The 16-character limit matches ForgotPwdDto.UserName; the password allows up to 30
		/// characters.
		/// </summary>
		[DirtyCheck]
		[MaxLength(16)]
		public string AutoUser { get => _autoUser; set => SetValue(ref _autoUser, value); }

		private string _autoPassword;
		[DirtyCheck]
		[MaxLength(30)]
		public string AutoPassword { get => _autoPassword; set => SetValue(ref _autoPassword, value); }

		private string _autoProfileName;
		[DirtyCheck]
		public string AutoProfileName { get => _autoProfileName; set => SetValue(ref _autoProfileName, value); }

		#endregion === AUTO LOGIN === 
	}
}

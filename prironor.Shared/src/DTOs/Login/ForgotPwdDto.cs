/*
 * Loads one user row by name through a single-row stored procedure that takes a user-name
 * parameter. A changed password is written back through the update procedure. UserSecId is the key
 * column, and UserEmail is flagged IgnoreOnUpdate.
 */
using prironor.Shared.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security;

namespace prironor.Shared.DTOs.Login
{
    [StoredProcedureGetSingle("sp_SYS_GetUserByName", "pvUserName")]
	[StoredProcedureUpdate("sp_SYS_ModifyUserPass")]
	public class ForgotPwdDto : Base.DtoBase
    {
		private int _userSecId;
		private string _userpass;
		private string _userName;
		private string _userEmail;
		private DateTime _updatedDate;

		[DbColumn("id", null, nameof(UserSecId), IsKey = true)]
		public int UserSecId { 
			get 
			{
				return _userSecId; 
			} 
			set 
			{
				SetValue(ref _userSecId, value);
			}
		}

		[DbColumn("userpass", null, nameof(Userpass))]
		public string Userpass { get => _userpass; set => SetValue(ref _userpass, value); }

		/// <summary>
		/// SecurePass has no DbColumn attribute and no backing field, so it is not mapped to any
		/// column and does not pass through SetValue.
		/// </summary>
		public SecureString SecurePass { get; set; }

		/// <summary>
		/// The MaxLength data annotations limit the name to 16 characters and the email to 250.
		/// </summary>
		[DbColumn("username", null, nameof(UserName))]
		[MaxLength(16)]
		public string UserName { get => _userName; set => SetValue(ref _userName, value); }

		[DbColumn("user_email", null, nameof(UserEmail), IgnoreOnUpdate = true)]
		[MaxLength(250)]
		public string UserEmail { get => _userEmail; set => SetValue(ref _userEmail, value); }

		/// <summary>
		/// Hidden from property browsers. As a non-nullable DateTime it holds DateTime.MinValue
		/// until it is set.
		/// </summary>
		[DbColumn("updated_date", null, nameof(UpdatedDate))]
		[Browsable(false)]
		public DateTime UpdatedDate { get => _updatedDate; set => SetValue(ref _updatedDate, value); }
	}
}

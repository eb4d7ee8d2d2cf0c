/*
 * Maps rows of the active-user list to a grid-bound object. The class attributes name one stored
 * procedure that loads many rows and another that applies updates. Each property pairs a database
 * column with a display caption and grid layout hints. Every setter goes through the base class's
 * SetValue instead of writing its backing field directly, so any logic in SetValue applies to all
 * columns.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Login
{
	[StoredProcedureGetMultiple("sp_SYS_GetActiveUsers")]
	[StoredProcedureUpdate("sp_SYS_ModifyActiveUser")]
	public class ActiveUserDto: Base.DtoBase
	{
		/// <summary>
		/// Backing fields, one per mapped column; only the property setters below write them.
		/// </summary>
		private int _userSecId;
		private string _userName;
		private DateTime? _lastLoginDate;
		private string _loginAddress;
		private string _realName;
		private string _userPhone;
		private string _userEmail;
		private string _comments;

		/// <summary>
		/// Id is the only property flagged IsKey, and the only one with ZeroIntIsNull set. Unlike
		/// every other property it has no DisplayName or grid width.
		/// </summary>
		[DbColumn("id", null, nameof(Id), IsKey = true, ZeroIntIsNull = true)]
		public int Id { get => _userSecId; set => SetValue(ref _userSecId, value); }

		[DbColumn("username", null, nameof(UserName))]
		[DisplayName("User Name")]
		[GridColumnWidth(80)]
		public string UserName { get => _userName; set => SetValue(ref _userName, value); }

		/// <summary>
		/// The date is nullable and uses the Date4Digit display type in place of a fixed column
		/// width.
		/// </summary>
		[DbColumn("last_login_date", null, nameof(LastLoginDate))]
		[DisplayName("Log In Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.Date4Digit)]
		public DateTime? LastLoginDate { get => _lastLoginDate; set => SetValue(ref _lastLoginDate, value); }

		[DbColumn("login_address", null, nameof(LoginAddress))]
		[DisplayName("Location")]
		[GridColumnWidth(125)]
		public string LoginAddress { get => _loginAddress; set => SetValue(ref _loginAddress, value); }

		[DbColumn("real_name", null, nameof(RealName))]
		[DisplayName("Real Name")]
		[GridColumnWidth(140)]
		public string RealName { get => _realName; set => SetValue(ref _realName, value); }

		[DbColumn("user_phone", null, nameof(UserPhone))]
		[DisplayName("Phone")]
		[GridColumnWidth(100)]
		public string UserPhone { get => _userPhone; set => SetValue(ref _userPhone, value); }

		[DbColumn("user_email", null, nameof(UserEmail))]
		[DisplayName("Email")]
		[GridColumnWidth(150)]
		public string UserEmail { get => _userEmail; set => SetValue(ref _userEmail, value); }

		/// <summary>
		/// This is the widest column and the only one in this class set to wrap its text.
		/// </summary>
		[DbColumn("comments", null, nameof(Comments))]
		[DisplayName("Comments")]
		[GridColumnWidth(750)]
		[GridColumnWrap(true)]
		public string Comments { get => _comments; set => SetValue(ref _comments, value); }
	}
}

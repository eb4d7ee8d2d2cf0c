/*
 * Gathers the text of a database error together with the user's e-mail address and comments. No
 * column or procedure attributes are declared, so the object is filled and read only in code.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A database error reported to support, with the user's e-mail address and comments.
    /// </summary>
    public class DatabaseErrorDto : DtoBase
    {
        /// <summary>
        /// All three strings start null, and none is marked required.
        /// </summary>
        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetValue(ref _errorMessage, value, nameof(ErrorMessage));
        }

        private string _userEmail;
        public string UserEmail
        {
            get => _userEmail;
            set => SetValue(ref _userEmail, value, nameof(UserEmail));
        }

        private string _comments;
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }
    }
}

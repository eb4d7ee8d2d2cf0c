/*
 * Adds a database name and a new user name, both marked with RequiredProperty labels, to the
 * fields inherited from PasswordDto.
 */
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Database
{
    public class CreateDatabaseDto : PasswordDto
    {
        #region Backing Fields

        private string _databaseName;

        private string _newUserName;

        #endregion

        #region Public Properties

        [RequiredProperty("Database Name")]
        public string DatabaseName
        {
            get => _databaseName;
            set => SetValue(ref _databaseName, value);
        }

        [RequiredProperty("User Name")]
        public string NewUserName
        {
            get => _newUserName;
            set => SetValue(ref _newUserName, value);
        }

        /// <summary>
        /// A plain auto-property with no label, so it sits outside both the RequiredProperty set
        /// and SetValue.
        /// </summary>
        public string ActualDatabaseFolder { get; set; }

        #endregion
    }
}

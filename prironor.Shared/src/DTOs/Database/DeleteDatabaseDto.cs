/*
 * Holds the two inputs of a database delete, each marked required under a display name, and passes
 * every change through the base class's SetValue with the property's own name.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// This holds the inputs for deleting a database: the profile and the typed confirmation.
    /// </summary>
    public class DeleteDatabaseDto : DtoBase
    {
        private DatabaseProfileDto _databaseProfile;
        [RequiredProperty("Database Profile")]
        public DatabaseProfileDto DatabaseProfile
        {
            get => _databaseProfile;
            set => SetValue(ref _databaseProfile, value, nameof(DatabaseProfile));
        }

        private string _confirmationText;
        /// <summary>
        /// This class only marks the typed confirmation as required and never checks what it says.
        /// </summary>
        [RequiredProperty("Confirmation")]
        public string ConfirmationText
        {
            get => _confirmationText;
            set => SetValue(ref _confirmationText, value, nameof(ConfirmationText));
        }
    }
}

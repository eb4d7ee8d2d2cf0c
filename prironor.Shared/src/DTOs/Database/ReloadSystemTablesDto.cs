/*
 * Gathers the inputs for reloading a database's system tables: a required database profile and
 * whether routines are included.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// This holds the inputs for reloading the system tables of a database.
    /// </summary>
    public class ReloadSystemTablesDto : DtoBase
    {
        private DatabaseProfileDto _databaseProfile;
        /// <summary>
        /// DatabaseProfile is required under the label Database Profile and starts null.
        /// </summary>
        [RequiredProperty("Database Profile")]
        public DatabaseProfileDto DatabaseProfile
        {
            get => _databaseProfile;
            set => SetValue(ref _databaseProfile, value, nameof(DatabaseProfile));
        }

        private bool _includeRoutines;
        /// <summary>
        /// IncludeRoutines starts false unless it is set.
        /// </summary>
        public bool IncludeRoutines
        {
            get => _includeRoutines;
            set => SetValue(ref _includeRoutines, value, nameof(IncludeRoutines));
        }
    }
}

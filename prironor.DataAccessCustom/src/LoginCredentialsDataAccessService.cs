/*
 * Exported as the DatabaseProfileDto data access service, it overrides only Set and hands a
 * profile to the shared DbService to set the database credentials.
 */
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<DatabaseProfileDto>))]
    public class LoginCredentialsDataAccessService : DataAccessServiceBase<DatabaseProfileDto>
    {
        public override object Set(IDto source)
        {
            if (source is DatabaseProfileDto databaseProfile)
            {
                DbService.SetDatabaseCredentials(databaseProfile);
            }

            // Returns true in every case, including when source is null or another DTO type and
            // nothing was passed on.
            return true;
        }
    }
}

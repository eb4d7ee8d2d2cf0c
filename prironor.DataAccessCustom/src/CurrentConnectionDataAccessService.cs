/*
 * Returns one DTO that describes the active session, copying the user id, user name, database
 * folder, server address and profile name from DbService at the moment of the call. It takes its
 * values only from DbService and keeps no state of its own.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<CurrentConnectionDto>))]
    public class CurrentConnectionDataAccessService : DataAccessServiceBase<CurrentConnectionDto>
    {
        public override IDto Get(object[] parameterValues)
        {
            // The database name field is filled from DbFolder, not from a separate name property.
            var returnDto = new CurrentConnectionDto
            {
                CurrentLoggedInUserId = DbService.AppUserId,
                CurrentLoggedInDatabaseName = DbService.DbFolder,
                CurrentLoggedInUserName = DbService.AppUserName,
                CurrentLoggedInServerAddress = DbService.DbServerAddress,
                CurrentLoggedInProfileName = DbService.DbProfileName,
            };

            return returnDto;
        }
    }
}

/*
 * A command that runs against the data service and the database service and returns an IResult.
 */
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDataCommand
    {
        IResult Execute(IDataService dataSvc, IDatabaseService databaseSvc);
    }
}

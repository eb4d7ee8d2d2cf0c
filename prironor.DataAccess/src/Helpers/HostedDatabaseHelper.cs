/*
 * Creates a hosted database profile by handing the settings and the progress callback to a single
 * data command run through the data service. Progress starts at 0 and ends with -1 in a finally
 * block, and an exception from the command is returned as an AppError result.
 */
namespace prironor.DataAccess.Helpers;

using System;
using System.Threading.Tasks;
using prironor.DataAccess.DataCommands;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

public class HostedDatabaseHelper : MtServiceBase
{
    private readonly HostedDatabaseDto _databaseSettings;
    private readonly Action<int, string> _progressBarAction;
    private readonly IDataService _dataSvc;

    public HostedDatabaseHelper(IDataService dataSvc, HostedDatabaseDto databaseSettings, Action<int, string> progressBarAction)
    {
        _dataSvc = dataSvc;
        _databaseSettings = databaseSettings;
        _progressBarAction = progressBarAction;
    }

    public async Task<IResult> CreateHostedDatabaseProfile()
    {
        // The progress callback is optional here, because every call to it is null-conditional.
        _progressBarAction?.Invoke(0, "Preparing...");

        try
        {
            CreateHostedDatabaseProfileCommand cmd = new CreateHostedDatabaseProfileCommand(_databaseSettings, _progressBarAction);
            IResult result = await _dataSvc.CommandAsync(cmd);
            return result;
        }
        catch (Exception ex)
        {
            return new AppError(ex);
        }
        finally
        {
            _progressBarAction?.Invoke(-1, string.Empty);
        }
    }

}

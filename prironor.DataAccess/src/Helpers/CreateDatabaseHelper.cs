/*
 * Creates a new database through the data service and reports progress to a caller-supplied
 * callback. CreateDatabase switches to server credentials, builds the new user's password, turns
 * the requested name into a folder name, and checks that no database uses that folder before
 * running the create command. The settings DTO is shared state: it receives the copied password
 * and, on success, the folder actually used. Exceptions become AppError results.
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
using prironor.Shared.Services;

public class CreateDatabaseHelper : MtServiceBase
{
    private readonly IDataService _dataSvc;
    private readonly IDirectoryService _directorySvc;
    private readonly CreateDatabaseDto _databaseSettings;
    private readonly PasswordDto _passwordSettings;
    private readonly Action<int, string> _progressBarAction;

    public CreateDatabaseHelper(IDataService dataSvc, IDirectoryService directorySvc, CreateDatabaseDto databaseSettings, PasswordDto passwordSettings, Action<int, string> progressBarAction)
    {
        _dataSvc = dataSvc;
        _directorySvc = directorySvc;
        _databaseSettings = databaseSettings;
        _passwordSettings = passwordSettings;
        _progressBarAction = progressBarAction;
    }

    public async Task<IResult> CreateDatabase(bool usePassword)
    {
        // The creating of a database typically requires root credentials.
        // Make sure those are set before any later attempts to change the credentials to match that of the new database user.
        _dataSvc.SetUseServerCredentials();

        System.Security.SecureString newSecurePassword;

        // Without a password the new user gets an empty secure string. With one, both password
        // fields are copied into the database settings first.
        if (!usePassword)
        {
            newSecurePassword = SecureStringService.ConvertToSecureString(string.Empty);
        }
        else
        {
            _databaseSettings.Password = _passwordSettings.Password;
            _databaseSettings.ConfirmPassword = _passwordSettings.ConfirmPassword;

            newSecurePassword = SecureStringService.ConvertToSecureString(_databaseSettings.Password);
        }

        _progressBarAction.Invoke(0, "Preparing...");

        try
        {
            IResult result = _directorySvc.GetCleanDatabaseFolderName(_databaseSettings.DatabaseName);
            if (result.IsError)
            {
                return result;
            }

            string newDatabaseFolder = result.OkReturnValue.ToString();

            IResult databaseExists = await _dataSvc.CommandAsync(new GetDatabaseExistsCommand(newDatabaseFolder));
            result = databaseExists;
            // A Cancel from the existence check means the folder is already taken, so it is
            // replaced with a message for the user. An error result is returned as it is, and no
            // database is created.
            if (databaseExists.IsCancel)
            {
                result = new Cancel("The specified database already exists. You must delete this database before using the same name.");
            }
            else if (!databaseExists.IsError)
            {
                IDataCommand databaseCommand = new CreateDatabaseCommand(_databaseSettings.DatabaseName, newDatabaseFolder, _databaseSettings.NewUserName, newSecurePassword, _progressBarAction);
                result = await _dataSvc.CommandAsync(databaseCommand);
                if (!result.IsError)
                {
                    // Set only after a create that did not fail, so callers can read back the
                    // folder that was really used.
                    _databaseSettings.ActualDatabaseFolder = newDatabaseFolder;
                }
            }
            return result;
        }
        catch (Exception ex)
        {
            return new AppError(ex);
        }
        finally
        {
            // Runs on every exit, including the early return and caught exceptions, so the
            // progress callback always gets its final -1 call.
            _progressBarAction.Invoke(-1, string.Empty);
        }
    }
}

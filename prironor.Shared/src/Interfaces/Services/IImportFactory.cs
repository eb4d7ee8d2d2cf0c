using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Exceptions;
using System.Threading.Tasks;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Indicates a factory willing to handle processing some type of import logic such as a member, activity or other type (like dues) of import.
    /// </summary>
    public interface IImportFactory
    {
        /// <summary>
        /// Full path to the log file
        /// </summary>
        string LogFile { get; }

        /// <summary>
        /// Coordinate all the initialization details for import engines and services. 
        /// Must be called before Import.
        /// </summary>
        IResult Initialize(ImportGeneralSettingsDto generalSettings);

        /// <summary>
        /// Coordinate all the initialization details for import engines and services. 
        /// Must be called before ImportAsync.  Use this version when the import runs in a separate thread and doesn't need to lock the UI.
        /// The lambda used to update the progress bar is mandatory because no UI is active.
        /// </summary>
        Task<IResult> InitializeAsync(ImportGeneralSettingsDto generalSettings, System.Action<int, string> updateProgressBarAction);

        /// <summary>
        /// Execute the import process from the specified record
        /// </summary>
        bool Import(int startingRowId);

        /// <summary>
        /// Execute the import process from the specified record.  Should only be used when import is running on a thread separate from the UI and does
        /// not destabilize the UI during processing.
        /// </summary>
        Task<bool> ImportAsync(int startingRowId); 

    }
}

using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Helper that writes the import log.
    /// </summary>
    public interface IImportLogHelper
    {
        /// <summary>
        /// Full path of the import log file; set up by Initialize.
        /// </summary>
        string LogFile { get; }

        /// <summary>
        /// Row of the source file being imported, so that entries written next can be tied to that
        /// row.
        /// </summary>
        int ActiveImportRowId { get; set; }

        /// <summary>
        /// Coordinate all the initialization details for log related engines and services. 
        /// Must be called prior to using the class or the log file won't be initialized properly.
        /// </summary>
        IResult Initialize();

        /// <summary>
        /// The writers below add entries to the log; Initialize must have been called first or the
        /// log file is not set up, and SaveLog writes the log out when the import completes.
        /// </summary>
        void WriteLogDivider();
        void WriteLog(string msg);
        void WriteRequiredValueDefaultUsedLog(string columnName);
        void WriteLookupValueNotFoundLog(ImportLookupTable lookupTable, string value);
        void WriteLookupValueDefaultUsedLog(ImportLookupTable lookupTable, string value, string defaultValue);
        void WriteLookupValueFoundLog(ImportLookupTable lookupTable, string foundValue);
        void WriteDebugLog(string msg);

        /// <summary>
        /// Dump the log file when the import completes
        /// </summary>
        void SaveLog();

    }
}

/*
 * Collects import messages in memory and writes them to ImportLog.txt in the application's default
 * log directory. Initialize deletes any earlier file and starts a fresh buffer. Each WriteLog call
 * sends the line both to the shared logger and to the buffer, and the specific message helpers all
 * route through it. SaveLog appends the buffer to the file and drops it, so Initialize must run
 * before any write, and again after each SaveLog.
 */
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Text;
using prironor.Shared.Results;
using prironor.Enum;

namespace prironor.Client.Common.Services.Import
{
    [Export(typeof(IImportLogHelper))]
    public class ImportLogHelper : MtServiceBase, IImportLogHelper
    {
        #region Private Properties

        private readonly string _logFileName = "ImportLog.txt";

        public string LogFile => Path.Combine(ApplicationService.DefaultLogDirectory, _logFileName);

        /// <summary>
        /// Zero means no row is active, so messages get no prefix; with 7, "x" becomes "Row: 7 -
        /// x".
        /// </summary>
        public int ActiveImportRowId { get; set; }

        private StringBuilder LogStringBuilder { get; set; }

        #endregion
        public IResult Initialize()
        {
            // SaveLog appends rather than overwrites, so clearing here keeps each file to a single
            // run.
            RemoveExistingLogFile();

            LogStringBuilder = new StringBuilder();

            WriteLogDivider();
            WriteLogDivider();

            WriteLog($"Intializing: {DateTime.Now}");
            return new Ok();
        }

        public void WriteLogDivider()
        {
            LogStringBuilder.AppendLine(string.Empty);
        }

        public void WriteLog(string msg)
        {
            var output = ActiveImportRowId == 0 ? msg : $"Row: {ActiveImportRowId} - {msg}";
            Log.Info($"Import: {output}");
            LogStringBuilder.AppendLine(output);
        }

        public void WriteRequiredValueDefaultUsedLog(string columnName)
        {
            var output = columnName + " is required but no value was provided. The default value was used."; 
            WriteLog(output);
        }

        public void WriteLookupValueNotFoundLog(ImportLookupTable lookupTable, string value)
        {
            // Null, empty and whitespace-only values all show as empty quotes.
            var val = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
            var output = $"No matching {lookupTable} list record found for the value \"{val}\". ";
            WriteLog(output);
        }

        public void WriteLookupValueFoundLog(ImportLookupTable lookupTable, string foundValue)
        {
            var output = $"{lookupTable} list record found for \"{foundValue}.\"";
            WriteLog(output);
        }

        public void WriteLookupValueDefaultUsedLog(ImportLookupTable lookupTable, string value, string defaultValue)
        {
            var val = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
            var output = $"No matching {lookupTable} list record found for the value \"{val}\". The default value \"{defaultValue}\" was used.";
            WriteLog(output);
        }

        public void WriteDebugLog(string msg)
        {
        }

        public void SaveLog()
        {
            // If the earlier file could not be deleted, this run's text lands after its old
            // contents.
            File.AppendAllText(LogFile, LogStringBuilder.ToString());

            //Let the Stringbuilder cleanup itself
            LogStringBuilder = null;
        }

        private void RemoveExistingLogFile()
        {
            if (File.Exists(LogFile))
            {
                try
                {
                    File.Delete(LogFile);
                }
                catch (Exception ex)
                {
                    // A failed delete is logged and swallowed so the import can still start.
                    Log.Error("Unable to delete import log file " + LogFile + ". " + ex.Message);
                }
            }
        }
    }
}

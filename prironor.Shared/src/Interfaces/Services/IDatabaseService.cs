/*
 * Database access layer. It holds server connection details, with the password kept as a
 * SecureString, along with the current app user and profile. It also covers credential checks and
 * running scripts, procedures and statements, returning a DataSet, a first value or nothing.
 * VerifyAppCredentials returns a nullable int. setCurrentUser defaults to true in the
 * parameterless overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDatabaseService
    {
        string DbServerPort { get; }
        string DbServerAddress { get; }
        string DbServerUid { get; }
        SecureString DbServerPwd { get; }
        int? AppUserId { get; }
        string DbFolder { get; }
        string DbProfileName { get; }
        string AppUserName { get; }
        string AppUserFullName { get; }
        DatabaseProfileDto CurrentProfile { get; set; }
        void RefreshServerConfig();
        void SetDatabaseCredentials(DatabaseProfileDto profileDto);
        int? VerifyAppCredentials(bool setCurrentUser = true);
        int? VerifyAppCredentials(string appUserName, SecureString appPassword, bool setCurrentUser);
        string GetReportConnectionString();
        /// <summary>
        /// scriptName defaults to null and delimiter defaults to ";".
        /// </summary>
        void ExecuteScript(string stmt, string scriptName = null, string delimiter = ";");
        /// <summary>
        /// parameterValues is params, so the values can follow the names inline.
        /// </summary>
        DataSet ExecuteProcedureDataSet(string storedProcedureName, string[] parameterNames, params object[] parameterValues);
        DataSet ExecuteStatementDataset(string stmt, string scriptName = null);
        object ExecuteStatementFirstValue(string stmt, string scriptName = null);
        List<string> GetTableList();
        string EscapeString(string value);
        MtdbConfigDto ConvertMtdbXmlToConfig(string filePath);
        /// <summary>
        /// When callerName is omitted, CallerMemberName makes the compiler fill it with the calling
        /// member's name.
        /// </summary>
        Exception CleanAndLogException(Exception ex, string context, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null);
        /// <summary>
        /// Pairs with ClearLastStatements to read and reset the log of last-run statements.
        /// </summary>
        List<LastRunStatementDto> GetLastStatements();
        void ClearLastStatements();
        string GetServerVersion();
        string GetServerVersionNumber();
    }
}

/*
 * Checks whether a database (schema) with the given name already exists on the server. It returns
 * Cancel when one does and Ok when the name is free, and any failure becomes a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class GetDatabaseExistsCommand : DataCommandBase
    {
        private readonly string _databaseName;

        public GetDatabaseExistsCommand(string databaseName)
        {
            _databaseName = databaseName;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                Log.Info($"Checking database name \"{_databaseName}\"...");

                var databaseName = (_databaseName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                var sqlStatement = $"select count(*) from information_schema.schemata where schema_name = '{databaseName}'";

                var count = 0;

                var ds = DatabaseSvc.ExecuteStatementDataset(sqlStatement, "GetDatabaseExists");

                // Unless exactly one table with one row comes back, count stays 0 and the name is
                // reported as free. A non-numeric count makes int.Parse throw into the catch.
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
                {
                    count = int.Parse(ds.Tables[0].Rows[0].ItemArray[0].ToString());
                }

                if (count != 0)
                {
                    Log.Info($"A database named \"{_databaseName}\" already exists.");
                    // Cancel, not an error result, is how a taken name is reported, so callers
                    // must check for it separately.
                    return new Cancel("");
                }

                Log.Info($"Name \"{_databaseName}\" is Ok.");
                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }
        }
    }
}

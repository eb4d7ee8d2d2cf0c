/*
 * Looks up an activity by exact name in e_activity and returns its numeric id, together with the
 * name as stored, in an ActivityIdForNameCommandResultsDto. When nothing usable comes back, it
 * returns a DbError instead. Execute reads only the name given to the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class GetActivityIdForNameCommand : DataCommandBase
    {
        private readonly string _activityName;

        public GetActivityIdForNameCommand(string activityName)
        {
            _activityName = activityName;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                // A null name becomes empty. Backslashes are doubled before single quotes are
                // doubled, so O'Neil is written as O''Neil inside the quoted literal.
                var activityName = (_activityName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                var sqlStatement = $"select id, act_name from e_activity where act_name = '{activityName}'";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    // Only the first matching row is read. With no matching row, Rows[0] throws,
                    // and the catch returns the DbError carrying the exception.
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    if (int.TryParse(val, out var i))
                    {
                        var name = ds.Tables[0].Rows[0].ItemArray[1].ToString();

                        return new Ok(new ActivityIdForNameCommandResultsDto(i, name));
                    }
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to find an activity matching the specified name.", ex);
            }

            return new DbError("Unable to find an activity matching the specified name.");
        }
    }
}

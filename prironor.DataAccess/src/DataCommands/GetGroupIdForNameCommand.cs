/*
 * Finds the id of the row in clubs whose clubname equals the given group name and returns it in a
 * GroupIdForNameCommandResultsDto. No match, an unparseable id or a query failure yields a
 * DbError.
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
    public class GetGroupIdForNameCommand : DataCommandBase
    {
        private readonly string _groupName;

        public GetGroupIdForNameCommand(string groupName)
        {
            _groupName = groupName;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var groupName = (_groupName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                var sqlStatement = $"select id from clubs where clubname = '{groupName}'";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    // Only the first matching row is read. An empty result makes Rows[0] throw,
                    // and the catch returns the DbError.
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    if (int.TryParse(val, out var i))
                    {
                        // The dto carries the name as passed in, unescaped. For O'Hara, the query
                        // used O''Hara, but the dto holds O'Hara.
                        return new Ok(new GroupIdForNameCommandResultsDto(i, _groupName));
                    }
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to find an group matching the specified name.", ex);
            }

            return new DbError("Unable to find an group matching the specified name.");
        }
    }
}

/*
 * Resolves a member's display id to the member's internal id, formatted name and status id from
 * the members table, packed into a MemberIdForDisplayIdCommandResultsDto. Missing rows,
 * unparseable values and query failures all end in a DbError.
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
    public class GetMemberIdForDisplayIdCommand : DataCommandBase
    {
        private readonly string _displayId;

        public GetMemberIdForDisplayIdCommand(string displayId)
        {
            _displayId = displayId;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var displayId = (_displayId ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                // The column order matters to the reads below: index 0 is the id, 1 the name built
                // by the database functions, and 2 the status id.
                var sqlStatement = $"select id, fn_GetMemberName(id, fn_GetDefaultNameFormat()), status_id from members where display_id = '{displayId}'";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    if (int.TryParse(val, out var i))
                    {
                        var name = ds.Tables[0].Rows[0].ItemArray[1].ToString();

                        val = ds.Tables[0].Rows[0].ItemArray[2].ToString();
                        // Unlike the TryParse above, int.Parse throws on a null or non-numeric
                        // status, and the catch turns that into a DbError.
                        var statusId = int.Parse(val);

                        return new Ok(new MemberIdForDisplayIdCommandResultsDto(i, name, _displayId, statusId));
                    }
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to find a member matching the specified member ID.", ex);
            }

            return new DbError("Unable to find a member matching the specified member ID.");
        }
    }
}

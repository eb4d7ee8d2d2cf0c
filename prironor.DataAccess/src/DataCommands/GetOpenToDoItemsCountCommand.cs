/*
 * Counts incomplete to-do items that have reached their advance-notice window and are assigned to
 * a club, a member or the current user. It returns Ok with the count when it is positive and
 * Cancel when it is zero, with a DbError for failures.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    // ReSharper disable once UnusedMember.Global
    [ExcludeFromCodeCoverage]
    public class GetOpenToDoItemsCountCommand : DataCommandBase
    {
        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            // Note: this gets a count of all open to-do items matching the criteria

            try
            {
                // An item counts once today is on or after due_date minus advance_days: due on the
                // 10th with 3 advance days, it counts from the 7th. Items assigned to any club or
                // member count whoever the current user is.
                var sqlStatement = $"select count(*) from todo " +
                                   $"where complete_ind = 'N' and date_sub(due_date, interval advance_days day) <= curdate() " +
                                   $"and (assigned_club is not null or assigned_member is not null or (assigned_user_id = {DataSvc.CurrentUserId}))";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    if (int.TryParse(val, out var i))
                    {
                        if (i > 0)
                        {
                            return new Ok(i);
                        }

                        // if none wod return cancel
                        return new Cancel("");
                    }
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to get count of open ToDo Items.", ex);
            }

            return new DbError("Unable to get count of open ToDo Items.");
        }
    }
}

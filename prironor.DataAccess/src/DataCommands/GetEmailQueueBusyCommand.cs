/*
 * Reports whether any email queue is in the Ready, Sending or Stopping status. It returns Cancel
 * with a user message when at least one is, and Ok otherwise. Query failures and an unexpected
 * result shape return a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class GetEmailQueueBusyCommand : DataCommandBase
    {
        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            const string err = "Unable to determine whether the system is busy sending email.";

            try
            {
                // The enum values are cast to int and written straight into the IN list, so the
                // query depends on their numeric values.
                var sqlStatement = $"select count(*) from email_queue where email_queue_status_id in (" +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Ready}, " +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Sending}, " +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Stopping})";

                var ds = DataSvc.GetRawDataSet(nameof(GetEmailQueuesActiveCommand), sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    // Only a positive count blocks. A count of 0, or a value that does not parse,
                    // falls through to Ok.
                    if (int.TryParse(val, out var count) &&
                        count > 0)
                    {
                        return new Cancel("The email queue is busy sending email. The active queue must be allowed to finish before starting a new queue. Use the Email Queue window if you want to cancel the current queue.");
                    }

                    return new Ok();
                }
            }
            catch (Exception ex)
            {
                return new DbError(err, ex);
            }

            return new DbError(err);
        }
    }
}

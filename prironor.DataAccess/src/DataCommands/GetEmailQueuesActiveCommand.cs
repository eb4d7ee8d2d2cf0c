/*
 * Counts email queue rows whose status is Ready, Sending or Stopping with one raw count query
 * through DataSvc, and wraps the number in an Ok result; any exception is caught and returned as a
 * DbError.
 */
using System;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Counts the email queues that are still queued, sending or completing. The count is returned
    /// as an int.
    /// </summary>
    public class GetEmailQueuesActiveCommand : DataCommandBase
    {
        public override IResult Execute()
        {
            try
            {
                var sqlStatement = $"select count(*) from email_queue where email_queue_status_id in (" +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Ready}, " +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Sending}, " +
                                   $"{(int) prironor.Enum.EmailQueueStatus.Stopping})";

                DataSet ds = DataSvc.GetRawDataSet(nameof(GetEmailQueuesActiveCommand), sqlStatement);

                var count = 0;
                // The count stays zero unless the data set has exactly one table with at least one
                // row; the first column of the first row then holds the count.
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {
                    count = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
                }

                return new Ok(count);
            }
            catch (Exception ex)
            {
                return new DbError("Unable to count the active email queues.", ex);
            }
        }
    }
}

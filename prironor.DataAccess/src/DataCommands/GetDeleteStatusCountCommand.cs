/*
 * Counts the members whose status is the (Delete) status and returns the count inside Ok.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System.Data;
using prironor.Shared.Exceptions;

namespace prironor.DataAccess.DataCommands
{
    public class GetDeleteStatusCountCommand : DataCommandBase
    {
        #region Public Methods

        public override IResult Execute()
        {
            // An error from the status lookup is passed back unchanged, and a negative id means
            // the required status is missing from the database.
            IResult result = DataSvc.Command(new GetDeleteStatusIdCommand());
            if (result.IsError)
            {
                return result;
            }

            var deleteStatusId = (int) result.OkReturnValue;
            if (deleteStatusId < 0)
            {
                return new AppError("No (Delete) status was found in the database. This is a required system status. Please contact support.");
            }

            var count = 0;

            string sql = $"select count(*) from members where status_id = {deleteStatusId}";

            DataSet ds = DataSvc.GetRawDataSet("DeletePrompt", sql);
            // Any table count other than one, or a value that does not parse, leaves the count at
            // 0, e.g. a cell holding "12" returns Ok(12).
            if (ds.Tables.Count == 1)
            {
                object value = ds.Tables[0].Rows[0].ItemArray[0];

                if (!int.TryParse(value.ToString(), out count))
                {
                    count = 0;
                }
            }

            return new Ok(count);
        }

        #endregion

    }
}

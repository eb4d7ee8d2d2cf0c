using System;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Counts the member records, which the license compares with its record limit. The count is
    /// returned as an int.
    /// </summary>
    public class GetCurrentMemberCountCommand : DataCommandBase
    {
        public override IResult Execute()
        {
            try
            {
                DataSet ds = DataSvc.GetRawDataSet(nameof(GetCurrentMemberCountCommand), "select count(*) from members");

                var count = 0;
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {
                    count = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
                }

                return new Ok(count);
            }
            catch (Exception ex)
            {
                return new DbError("Unable to count the member records.", ex);
            }
        }
    }
}

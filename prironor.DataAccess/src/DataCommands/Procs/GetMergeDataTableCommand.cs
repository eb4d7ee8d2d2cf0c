/*
 * Runs the merge-view stored procedure for one merge view id and returns the resulting DataTable
 * in Ok, or a DbError if the call throws.
 */
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class GetMergeDataTableCommand : Base.DataCommandBase
  {
    public GetMergeDataTableCommand(int mergeViewId)
    {
      MergeViewId = mergeViewId;
    }

    private int MergeViewId { get; }

    public override IResult Execute()
    {
      const string procName = "sp_SYS_ProcessMergeView";
      string[] paramNames = new string[] { "pvMergeViewId", "pvShortDateFormat", "pvCurrentUserId" };

      // The short date format from DateTimeHelper is sent with the view id and current user, so
      // the procedure receives the format currently in use.
      object[] paramValues = new object[]
      {
        MergeViewId, DateTimeHelper.GetShortDateFormat(), DataSvc.CurrentUserId
      };

      System.Data.DataTable dt;
      try
      {
        dt = CallStoredProcedureForDataTable(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Merge failed.", ex); ;
      }
      return new Ok(dt);
    }
  }
}

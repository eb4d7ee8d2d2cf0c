/*
 * Calls a stored procedure that clears receipt flags for the current user and returns the first
 * result row's DeletedCount wrapped in Ok; an exception becomes a DbError.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class ClearReceiptFlagsCommand : Base.DataCommandBase
  {
    public override IResult Execute()
    {
      string procName = "sp_SYS_ClearReceiptFlags";
      string[] paramNames = new[] { "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        DataSvc.CurrentUserId
      };

      try
      {
        var dt = CallStoredProcedureForDataTable(procName, paramNames, paramValues);
        // With no rows, Rows[0] throws and the catch returns a DbError.
        var row = dt.Rows[0];

        if (row != null)
        {
          return new Ok(row["DeletedCount"]);
        }
      }
      catch (Exception ex)
      {
        return new DbError("Clear failed.", ex); ;
      }
      return new Ok();
    }
  }
}

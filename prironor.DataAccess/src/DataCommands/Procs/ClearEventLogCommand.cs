/*
 * Runs a parameterless stored procedure that clears the event log, turning any exception into a
 * DbError and otherwise returning a plain Ok.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class ClearEventLogCommand : Base.DataCommandBase
  {
    public override IResult Execute()
    {
      const string procName = "sp_SYS_DeleteEventLog";
      // Both arrays stay empty because the procedure is called with no parameters.
      string[] paramNames = new string[] {};

      object[] paramValues = new object[]
      {
      };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Delete failed.", ex);
      }
      return new Ok();
    }
  }
}

/*
 * Runs the startup processing stored procedure with today's date and the current user id,
 * returning Ok or a DbError if it throws.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel.Composition;

namespace prironor.DataAccess.DataCommands.Procs
{
  [Export]
  public class StartupProcessDriverCommand : Base.DataCommandBase
  {
    public override IResult Execute()
    {
      const string procName = "sp_SYS_StartupProcessDriver";
      string[] paramNames = new string[] { "pvToday", "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        DateTime.Today, DataSvc.CurrentUserId
      };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Startup processing failed.", ex); 
      }

      return new Ok();
    }
  }
}

/*
 * Calls a stored procedure that synchronizes preloaded member ids, passing only the current user
 * id; the class is exported for MEF and returns Ok or wraps any exception in a DbError.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel.Composition;

namespace prironor.DataAccess.DataCommands.Procs
{
  [Export]
  public class SynchronizePreloadedMemberIdsCommand : Base.DataCommandBase
  {
    public override IResult Execute()
    {
      const string procName = "sp_MEM_SynchronizePreloadedIds";

      string[] paramNames = new string[] { "pvCurrentUserId" };

      object[] paramValues = new object[]
        {
          DataSvc.CurrentUserId
        };

      try
      {
        // No result set is read, so success means only that no exception was thrown.
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Synchronize failed.", ex); ;
      }

      return new Ok();
    }
  }
}

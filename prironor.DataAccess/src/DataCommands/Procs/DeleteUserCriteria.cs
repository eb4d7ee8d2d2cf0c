/*
 * Deletes the saved criteria for one user security id through a stored procedure, returning Ok or,
 * on any exception, a DbError.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class DeleteUserCriteria : Base.DataCommandBase
  {
    public DeleteUserCriteria(int userSecId)
    {
      UserSecId = userSecId;
    }

    private int UserSecId { get; }

    public override IResult Execute()
    {
      const string procName = "sp_SYS_DeleteUserCriteria";
      string[] paramNames = new string[] { "pvUser_Sec_Id", "pvResultKey" };

      // pvResultKey is always sent as null, so the user security id is the only value this command
      // supplies.
      object[] paramValues = new object[]
      {
        UserSecId, null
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

/*
 * Unlocks one record, identified by workspace type and record id, through a stored procedure, and
 * returns Ok or a DbError when the call throws.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class UnlockRecordCommand : Base.DataCommandBase
  {
    public UnlockRecordCommand(WorkspaceTypeEnum workspaceType, int recordId)
    {
      _workspaceType = workspaceType;
      _recordId = recordId;
    }

    private readonly WorkspaceTypeEnum _workspaceType;
    private readonly int _recordId;

    public override IResult Execute()
    {
      const string procName = "sp_SYS_SetRecordUnlocked";
      string[] paramNames = new string[] { "pvWorkspace_Type_Id", "pvRecord_Id", "pvResultKey" };

      // The workspace type is sent as its integer value and pvResultKey is always null.
      object[] paramValues = new object[]
      {
        (int) _workspaceType, _recordId, null
      };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Unlock failed.", ex);
      }
      return new Ok();
    }
  }
}

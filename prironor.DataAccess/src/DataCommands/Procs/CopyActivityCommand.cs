/*
 * Copies an activity through a stored procedure, using the old id, new name and the attendance and
 * postings copy flags from a CopyActivityDto, together with the current user id. The procedure
 * returns the id of the new activity, which comes back in Ok, while any exception becomes a
 * DbError.
 */
using prironor.Shared.DTOs.Activities;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class CopyActivityCommand : Base.DataCommandBase
  {
    public CopyActivityCommand(CopyActivityDto copySettings)
    {
      CopySettings = copySettings;
    }

    private CopyActivityDto CopySettings { get; }

    public override IResult Execute()
    {
      const string procName = "sp_ACT_CopyActivity";
      string[] paramNames = new string[] { "pvOldActID", "pvNewActivityName", "pvCopyAttendance", "pvCopyPostings", "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        CopySettings.OldActivityId,
        CopySettings.NewName,
        CopySettings.IsCopyAttendance,
        CopySettings.IsCopyPostings,
        DataSvc.CurrentUserId
      };

      int newActivityId;
      try
      {
        // newActivityId is assigned only here, and the catch returns, so the final Ok always
        // carries a value from the procedure.
        newActivityId = CallStoredProcedureForId(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Copy failed.", ex);
      }
      return new Ok(newActivityId);
    }


  }
}

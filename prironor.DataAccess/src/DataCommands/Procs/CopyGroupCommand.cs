/*
 * Copies a group through a stored procedure, passing the source group id, the new name, the
 * address and relationship copy flags from a CopyGroupDto, and the current user id. The procedure
 * returns the new group's id, which is wrapped in Ok, while any exception becomes a DbError.
 */
using prironor.Shared.DTOs.Group;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class CopyGroupCommand : Base.DataCommandBase
  {
    public CopyGroupCommand(CopyGroupDto copySettings)
    {
      CopySettings = copySettings;
    }

    private CopyGroupDto CopySettings { get; }

    public override IResult Execute()
    {
      const string procName = "sp_GRP_CopyGroup";
      string[] paramNames = new string[] { "pvOldGroupID", "pvNewGroupName", "pvCopyCurrentAddressOnly", "pvCopyRelationships", "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        CopySettings.OldGroupId,
        CopySettings.NewGroupName,
        CopySettings.IsCurrentAddressOnly,
        CopySettings.IsIncludeRelationships,
        DataSvc.CurrentUserId
      };

      int newGroupId;
      try
      {
        // Assignment happens only on success, since the catch returns before the Ok is reached.
        newGroupId = CallStoredProcedureForId(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Copy failed.", ex);
      }
      return new Ok(newGroupId);
    }


  }
}

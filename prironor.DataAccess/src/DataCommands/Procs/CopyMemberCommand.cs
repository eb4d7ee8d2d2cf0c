/*
 * Copies a member record through a stored procedure, sending the source member id, the new name
 * parts and display id, the address, relationship and posting copy flags from a CopyMemberDto, and
 * the current user id. The procedure returns the new member's id, which comes back in Ok, while
 * any exception becomes a DbError.
 */
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class CopyMemberCommand : Base.DataCommandBase
  {
    public CopyMemberCommand(CopyMemberDto copySettings)
    {
      CopySettings = copySettings;
    }

    private CopyMemberDto CopySettings { get; }

    public override IResult Execute()
    {
      const string procName = "sp_MEM_CopyMember";
      string[] paramNames = new string[]
        {
          "pvOldMemberID",       "pvNewFName",               "pvNewMI",     "pvNewLName",                     "pvNewDisplayId",
          "pvCopyCurrentAddressOnly",      "pvCopyRelationships",   "pvCopyNewRecordPostings",           "pvCurrentUserId"
        };
      // The values follow the nine names above in the same order, so a new parameter has to be
      // added to both arrays at the same position.
      object[] paramValues = new object[]
      {
        CopySettings.OldMemberId,             CopySettings.NewFirstName,         CopySettings.NewMiddleName,              CopySettings.NewLastName,       CopySettings.NewDisplayId,
        CopySettings.IsCurrentAddressOnly,    CopySettings.IsIncludeRelationships,  CopySettings.IsIncludeNewRecordPostings,  DataSvc.CurrentUserId
      };

      int newMemberId;
      try
      {
        newMemberId = CallStoredProcedureForId(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Copy failed.", ex);
      }
      return new Ok(newMemberId);
    }


  }
}

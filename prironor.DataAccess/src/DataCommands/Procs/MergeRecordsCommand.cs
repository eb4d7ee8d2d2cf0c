/*
 * Merges one list record into another by calling a stored procedure with the old id, the new id,
 * the list type and the current user id. Any exception becomes a DbError; otherwise Ok is
 * returned.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class MergeRecordsCommand : Base.DataCommandBase
  {
    public MergeRecordsCommand(int oldId, int newId, SystemListEnum listTypeEnum)
    {
      OldId = oldId;
      NewId = newId;
      ListType = listTypeEnum;
    }

    private int OldId { get; }
    private int NewId { get; }
    private SystemListEnum ListType { get; }

    public override IResult Execute()
    {
      const string procName = "sp_LST_MergeListRecords";
      string[] paramNames = new string[] { "pvCurrentUserId", "pvOldId", "pvNewId", "pvSystemListId" };

      // The SystemListEnum is cast to its integer value for pvSystemListId.
      object[] paramValues = new object[]
      {
        DataSvc.CurrentUserId, OldId, NewId, (int)ListType
      };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Merge failed.", ex); ;
      }
      return new Ok();
    }
  }
}

/*
 * Stages a saved query under a criteria key by calling a stored procedure with the query id,
 * workspace type and current user id. The first result row's ReturnValue decides the result: 0
 * gives Ok, and any other value gives a DbError carrying the row's ErrorMessage.
 */
using prironor.Enum;
using System;
using prironor.Shared.Interfaces.Exceptions;
using prironor.DataAccess.Base;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class StageSavedQueryCommand : DataCommandBase
  {
    public StageSavedQueryCommand(string criteriaKey, int queryId, WorkspaceTypeEnum workspaceType)
    {
      CriteriaKey = criteriaKey;
      QueryId = queryId;
      WorkspaceType = workspaceType;
    }

    private string CriteriaKey {get;}

    private int QueryId { get; }

    private WorkspaceTypeEnum WorkspaceType { get; }

    public override IResult Execute()
    {
      const string procName = "sp_SYS_StageSavedQuery";
      string[] paramNames = new string[] { "pvCriteriaKey", "pvQueryId", "pvWorkspaceTypeId", "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        CriteriaKey, QueryId, (int)WorkspaceType, DataSvc.CurrentUserId
      };

      try
      {
        var dt = CallStoredProcedureForDataTable(procName, paramNames, paramValues);
        var row = dt.Rows[0];

        // A missing row or a non-int ReturnValue throws here and is reported as the generic load
        // failure.
        var returnValue = (int)row["ReturnValue"];
        if (returnValue == 0)
        {
          return new Ok();
        }
        else
        {
          return new DbError(row["ErrorMessage"].ToString());
        }
      }
      catch(Exception ex)
      {
        return new DbError("Unable to load search query.", ex); ;
      }
    }
  }
}

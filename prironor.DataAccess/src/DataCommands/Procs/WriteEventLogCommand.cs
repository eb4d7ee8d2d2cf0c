/*
 * Writes one event log entry with an area, an action and text for the current user through a
 * stored procedure that is called without reading a result set.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class WriteEventLogCommand : Base.DataCommandBase
  {
    public WriteEventLogCommand(EventLogArea area, EventLogAction action, string logEntry)
    {
      // Both enums are converted to integers once, in the constructor, and stored as the ids sent
      // when the command executes.
      _areaId = (int)area;
      _actionId = (int)action;
      _logEntry = logEntry;
    }

    private readonly int _areaId;
    private readonly int _actionId;
    private readonly string _logEntry;

    public override IResult Execute()
    {
      var procName = "sp_SYS_SetEventLog";
      string[] paramNames = new string[] { "pvAreaId", "pvAction", "pvEntry", "pvCurrentUserId" };

      object[] paramValues = new object[]
      {
        _areaId, _actionId, _logEntry, DataSvc.CurrentUserId
      };

      try
      {
        CallStoredProcedureNoResultSet(procName, paramNames, paramValues);
      }
      catch (System.Exception ex)
      {
        return new DbError("Unable to write event log record.", ex);
      }

      return new Ok();
    }
  }
}

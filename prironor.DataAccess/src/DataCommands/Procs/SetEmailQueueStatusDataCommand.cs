/*
 * Sets the status of a whole email queue through a stored procedure, passing a fixed action code
 * of 2, the queue id and the status as an integer. It returns Ok, or a DbError naming the
 * requested status when the call throws.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class SetEmailQueueStatusDataCommand : Base.DataCommandBase
  {
    public SetEmailQueueStatusDataCommand(int emailQueueId, EmailQueueStatus status)
    {
      _emailQueueId = emailQueueId;
      _statusEnum = status;
    }

    private readonly EmailQueueStatus _statusEnum;
    private readonly int _emailQueueId; 

    public override IResult Execute()
    {
      // The enum's integer value is what goes to pvEmail_Queue_Status_Id.
      var statusId = (int)_statusEnum; 
      string[] paramNames = 
      { 
        "pvAction", "pvId", "pvEmail_Queue_Status_Id" 
      };

      object[] paramValues = 
      {
        2, _emailQueueId, statusId 
      };

      try
      {
        this.CallStoredProcedure("sp_SYS_SetEmailQueueStatus", paramNames, paramValues);
      }
      catch (System.Exception ex)
      {
        return new DbError($"Unable to update queue status to {_statusEnum}.", ex);
      }

      return new Ok();
    }
  }
}

/*
 * Sets the status of one message in an email queue through a stored procedure, sending the message
 * id, sent date, queue id and the status as an integer. The id the procedure returns is stored in
 * _currentQueueStatusId and returned in Ok.
 */
using prironor.Enum;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class SetEmailQueueMessageStatusDataCommand : Base.DataCommandBase
  {
    public SetEmailQueueMessageStatusDataCommand(EmailQueueMsgDto message, int queueId, EmailQueueStatus status)
    {
      _msg = message;
      _queueId = queueId;
      _statusEnum = status;
    }

    private readonly EmailQueueMsgDto _msg;
    private readonly EmailQueueStatus _statusEnum;
    private readonly int _queueId;
    private int _currentQueueStatusId;

    public override IResult Execute()
    {
      var statusId = (int)_statusEnum;
      string[] paramNames =
      {
        "pvAction", "pvMessage_Id", "pvSentDate",     "pvQueue_Id", "pvEmail_Queue_Status_Id"
      };

      // The first value is a fixed action code of 2 for pvAction.
      object[] paramValues =
      {
        2, _msg.MessageId, _msg.SentDate, _queueId, statusId
      };

      try
      {
        _currentQueueStatusId = this.CallStoredProcedureForId("sp_SYS_SetEmailQueueMessageStatus",
          paramNames, paramValues);
      }
      catch (System.Exception ex)
      {
        // The interpolated enum prints its name, so the message names the status that was
        // requested.
        return new DbError($"Unable to update message status to {_statusEnum}.", ex);
      }

      return new Ok(_currentQueueStatusId);
    }
  }
}

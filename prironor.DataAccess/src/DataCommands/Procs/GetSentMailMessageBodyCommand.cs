/*
 * Fetches the body of one sent email by id through a stored procedure and returns the first row's
 * message column in Ok.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class GetSentMailMessageBodyCommand : Base.DataCommandBase
  {
    public GetSentMailMessageBodyCommand(int emailId)
    {
      EmailId = emailId;
    }

    private int EmailId { get; }

    public override IResult Execute()
    {
      const string procName = "sp_SYS_GetSentMailMessageBody";
      string[] paramNames = new string[] { "pvEmail_Id" };

      object[] paramValues = new object[]
      {
        EmailId
      };

      try
      {
        var dt = CallStoredProcedureForDataTable(procName, paramNames, paramValues);
        var row = dt.Rows[0];
        
        // The column is returned as an object, so a DBNull passes through as is; an empty result
        // makes Rows[0] throw and the catch returns a DbError.
        return new Ok(row["message"]);
      }
      catch (Exception ex)
      {
        return new DbError("Retrieve failed.", ex);
      }
    }
  }
}

/*
 * Mass-deletes postings by passing the filter and scope settings of a MassPostDeleteSettingsDto to
 * a stored procedure, then writes the outcome back into that dto. The first result row carries a
 * return code, an error message and totals for dues, donations, activities and groups. A return
 * code of 0 yields Ok with those totals and an empty message. Any other code yields a DbError with
 * the procedure's message and all totals set to zero.
 */
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class DeletePostingsCommand : Base.DataCommandBase
  {
    public DeletePostingsCommand(MassPostDeleteSettingsDto deleteSettings)
    {
      DeleteSettings = deleteSettings;
    }

    private MassPostDeleteSettingsDto DeleteSettings { get; }

    public override IResult Execute()
    {
      // Results are cleared before the call, and the catch never calls SetResults, so after an
      // exception the dto holds only what ClearResults left.
      DeleteSettings.ClearResults();
      string[] paramNames = new string[]
        {
          "pvDatePostedOperator", "pvDatePosted", "pvPostingTypeId", "pvRecordStatusId", "pvPostingStatusId", "pvAmountOperator", "pvAmount", "pvCheckNumber", "pvRecordIdList", "pvWorkspaceTypeId", "pvIncludeDuesInd", "pvIncludeDonationsInd", "pvIncludeActivitiesInd", "pvIncludeGroupsInd", "pvCurrentUserId"
        };
      object[] paramValues = new object[]
      {
        DeleteSettings.DatePostedOperator, DeleteSettings.DatePosted,           DeleteSettings.PostingTypeId,    DeleteSettings.RecordStatusId, DeleteSettings.PostingStatusId, 
        DeleteSettings.AmountOperator,     DeleteSettings.Amount,               DeleteSettings.CheckNumber,      DeleteSettings.RecordIdList,   DeleteSettings.WorkspaceTypeId, 
        DeleteSettings.IsApplyToDues,      DeleteSettings.IsApplyToDonations,   DeleteSettings.IsApplyToActivities,  DeleteSettings.IsApplyToGroupDues,
        DataSvc.CurrentUserId
      };

      const string procName = "sp_SYS_DeletePostings";
      try
      {
        var dt = CallStoredProcedureForDataTable(procName, paramNames, paramValues);
        var row = dt.Rows[0];

        // Each (int) cast unboxes the column, so a DBNull or non-int value throws and ends in the
        // catch.
        DeleteSettings.SetResults((int)row["ReturnValue"], row["ErrorMessage"].ToString(), (int)row["DuesTotal"], (int)row["DonationTotal"], (int)row["ActivityTotal"], (int)row["GroupTotal"]);
        var returnValue = (int)row["ReturnValue"];
        if (returnValue == 0)
        {
          DeleteSettings.SetResults(returnValue, string.Empty, (int)row["DuesTotal"], (int)row["DonationTotal"], (int)row["ActivityTotal"], (int)row["GroupTotal"]);
          return new Ok();
        }
        else
        {
          // On failure the code and message are kept but all four totals are reported as 0.
          DeleteSettings.SetResults(returnValue, row["ErrorMessage"].ToString(), 0, 0, 0, 0);
          return new DbError(row["ErrorMessage"].ToString());
        }
      }
      catch (Exception ex)
      {
        return new DbError("Mass delete failed.", ex);
      }
    }
  }
}

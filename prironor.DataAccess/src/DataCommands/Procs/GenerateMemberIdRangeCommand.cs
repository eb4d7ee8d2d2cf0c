/*
 * Asks a stored procedure to generate member ids from a MemberIdRangeDto's starting value to its
 * ending value for the current user. The class is exported for MEF composition, and it returns Ok
 * or wraps any exception in a DbError.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel.Composition;

namespace prironor.DataAccess.DataCommands.Procs
{
  [Export]
  public class GenerateMemberIdRangeCommand : Base.DataCommandBase
  {
    private readonly MemberIdRangeDto _rangeDto;

    public GenerateMemberIdRangeCommand(MemberIdRangeDto rangeDto)
    {
      _rangeDto = rangeDto;
    }

    public override IResult Execute()
    {
      const string procName = "sp_MEM_GenerateIdRange";

      string[] paramNames = new string[] { "pvCurrentUserId", "pvStartRange", "pvEndRange" };
      // Start and end values are passed as given, with no order or range check before the call.
      object[] paramValues = new object[]
      {
        DataSvc.CurrentUserId, _rangeDto.StartingValue, _rangeDto.EndingValue
      };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("ID range generation failed.", ex);
      }

      return new Ok();
    }
  }
}

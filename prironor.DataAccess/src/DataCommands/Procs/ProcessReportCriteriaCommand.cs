/*
 * Saves a report criteria dto through DataSvc.Update and then, when the criteria is not protected,
 * runs a stored procedure on its criteria key, sequence and report id. An error from Update is
 * returned unchanged and stops the procedure call, while an exception from the procedure becomes a
 * DbError.
 */
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.DataAccess.DataCommands.Procs
{
  public class ProcessReportCriteriaCommand : Base.DataCommandBase
  {
    public ProcessReportCriteriaCommand(ReportDdlDto reportDdlDto, ReportDto reportDto)
    {
      _reportDdl = reportDdlDto;
      // Key and sequence are copied at construction, so later edits to the dto reach Update but
      // not the procedure parameters.
      _criteriaKey = _reportDdl.CriteriaKey;
      _sequence = _reportDdl.Seq;
      _reportId = reportDto.ReportId;
    }

    private readonly ReportDdlDto _reportDdl;
    private readonly string _criteriaKey;
    private readonly int _sequence;
    private readonly int _reportId;

    public override IResult Execute()
    {
      var result = DataSvc.Update(_reportDdl);
      if(result.IsError) { return result; }

      if (_reportDdl.IsProtected == false)
      {
        const string procName = "sp_RPT_ProcessReportCriteriaKey";
        string[] paramNames = new string[] { "pvCriteriaKey", "pvSequence", "pvReportId", "pvReportWhereKey" };
        object[] paramValues = new object[]
        {
          _criteriaKey, _sequence, _reportId, "/*w*/"
        };

        try
        {
          CallStoredProcedureNoResultSet(procName, paramNames, paramValues);
        }
        catch (Exception ex)
        {
          return new DbError("Report criteria processing failed.", ex); 
        }
      }

      return new Ok();
    }


  }
}

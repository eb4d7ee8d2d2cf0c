/*
 * Runs a caller-supplied SQL statement exactly as given and returns the first column of its first
 * row as a string in Ok. The class is exported for MEF composition.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [Export]
    public class GetReportSettingFromStmtCommand : DataCommandBase
    {
        public GetReportSettingFromStmtCommand(string sqlStatement)
        {
            SqlStatement = sqlStatement;
        }

        private string SqlStatement { get; }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var ds = DataSvc.GetRawDataSet("ReportSetting", SqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    // A null value prints as an empty string. A result with no rows makes Rows[0]
                    // throw, and the catch returns a DbError.
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    return new Ok(val);
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to process report setting.", ex);
            }

            return new DbError("Unable to process report setting.");
        }
    }
}

/*
 * Fetches a user report's logo image through fn_GetUserReportLogoImage for the given report id and
 * returns the raw value in Ok. A failed query returns a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class GetUdfReportLogoCommand : DataCommandBase
    {
        private readonly int _udfReportId;

        public GetUdfReportLogoCommand(int udfReportId)
        {
            _udfReportId = udfReportId;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            var sqlStatement = $"select fn_GetUserReportLogoImage({_udfReportId})";

            object returnValue = null;

            try
            {
                var ds = DataSvc.GetRawDataSet(nameof(GetUdfReportLogoCommand), sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    returnValue = ds.Tables[0].Rows[0].ItemArray[0];

                    // DBNull is mapped to null, so callers get Ok(null) when no logo is stored.
                    // That is the same value they get when the table count is unexpected.
                    if (returnValue is DBNull)
                    {
                        returnValue = null;
                    }
                }

            }
            catch (Exception ex)
            {
                return new DbError("Unable to retrieve user-report logo image.", ex);
            }

            return new Ok(returnValue);
        }
    }
}

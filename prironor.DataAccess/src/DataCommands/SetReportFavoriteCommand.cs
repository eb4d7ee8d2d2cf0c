/*
 * Adds a report to, or removes it from, the current user's favorites by calling
 * sp_RPT_ModifyReportFavorite with the report id, the user id and the flag. Any exception becomes
 * a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class SetReportFavoriteCommand : DataCommandBase
    {
        private readonly int _reportId;
        private readonly bool _isFavorite;

        public SetReportFavoriteCommand(int reportId, bool isFavorite)
        {
            _reportId = reportId;
            _isFavorite = isFavorite;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var parmNames = new[]
                {
                    "pvReportId",
                    "pvCurrentUserId",
                    "pvIsFavorite"
                };

                // Values are matched to parmNames by position, so both arrays must keep the same
                // order and length.
                var parmValues = new object[]
                {
                    _reportId,
                    DataSvc.CurrentUserId,
                    _isFavorite
                };

                CallStoredProcedure("sp_RPT_ModifyReportFavorite", parmNames, parmValues);

                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError("Unable to set report as favorite.", ex);
            }
        }
    }
}

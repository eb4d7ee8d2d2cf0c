/*
 * Soft-deletes a member by calling sp_MEM_SoftDelete with the member id, the current local time as
 * the update date and the current user id. It returns Ok on success and a DbError on failure.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class SoftDeleteMemberCommand : DataCommandBase
    {
        private readonly int _memberId;

        public SoftDeleteMemberCommand(int memberId)
        {
            _memberId = memberId;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var parmNames = new[]
                {
                    "pvId",
                    "pvUpdated_Date",
                    "pvCurrentUserId"
                };

                var parmValues = new object[]
                {
                    _memberId,
                    DateTime.Now,
                    DataSvc.CurrentUserId
                };

                // The inner catch handles failures of the procedure call itself. The outer catch
                // covers anything thrown while the parameter arrays are built.
                try
                {
                    CallStoredProcedure("sp_MEM_SoftDelete", parmNames, parmValues);

                    return new Ok();
                }
                catch (Exception ex)
                {
                    return new DbError("Soft delete failed.", ex);
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to find an activity matching the specified name.", ex);
            }
        }
    }
}

/*
 * Resets the current user's tab settings for one workspace by calling a stored procedure with the
 * user id and the workspace type as an int. Any exception becomes a DbError instead of being
 * thrown. Success returns Ok, so callers must check the result.
 */
using System;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Removes the current user's own tab order and visibility for one workspace, so its tabs go
    /// back to their defaults.
    /// </summary>
    public class DeleteUserTabSettingsCommand : DataCommandBase
    {
        private readonly WorkspaceTypeEnum _workspaceType;

        public DeleteUserTabSettingsCommand(WorkspaceTypeEnum workspaceType)
        {
            _workspaceType = workspaceType;
        }

        public override IResult Execute()
        {
            try
            {
                // Names and values are matched by position, so both arrays must stay in the same
                // order.
                var parmNames = new[]
                {
                    "pvUser_Sec_Id",
                    "pvWorkspace_Type_Id"
                };

                var parmValues = new object[]
                {
                    DataSvc.CurrentUserId,
                    (int)_workspaceType
                };

                CallStoredProcedure("sp_SYS_DeleteUserTabs", parmNames, parmValues);
            }
            catch (Exception ex)
            {
                // The exception is wrapped and not rethrown, so a failure shows up only in the
                // returned result.
                return new DbError("Unable to reset the tab settings.", ex);
            }

            return new Ok();
        }
    }
}

/*
 * Calls the sp_MEM_DeleteDeleteStatusMembers stored procedure to remove members in the (Delete)
 * status, passing empty name and value arrays because it takes no parameters. Any failure comes
 * back as a DbError rather than an exception.
 */
using System;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class DeleteDeleteStatusMembersCommand : DataCommandBase
    {
        #region Public Methods

        public override IResult Execute()
        {
            string storedProc = "sp_MEM_DeleteDeleteStatusMembers";

            var parameterNames = new string[] { };
            var parameterValues = new object[] { };

            try
            {
                CallStoredProcedure(storedProc, parameterNames, parameterValues);

                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError("Deletion of (Delete) status members failed.", ex);
            }
        }

        #endregion
    }
}

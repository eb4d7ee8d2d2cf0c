using System;
using System.Collections.Generic;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Lists the members that have one status, with their names in the default name format, as
    /// the record set of a mass posting. The list is returned as a List of MassPostDto.
    /// </summary>
    public class GetMemberIdsForStatusCommand : DataCommandBase
    {
        private readonly int _statusId;

        public GetMemberIdsForStatusCommand(int statusId)
        {
            _statusId = statusId;
        }

        public override IResult Execute()
        {
            var list = new List<MassPostDto>();

            try
            {
                DataTable dt = CallStoredProcedureForDataTable("sp_MEM_GetMemberIdsForStatus", new[] { "pvStatus_Id" }, new object[] { _statusId });
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(new MassPostDto { RecordId = Convert.ToInt32(row[0]), RecordName = row[1].ToString() });
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to find the members with the selected status.", ex);
            }

            return new Ok(list);
        }
    }
}

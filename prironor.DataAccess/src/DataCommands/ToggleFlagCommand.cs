using System;
using System.Collections.Generic;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Switches one flag (the value of a ToggleFlagDto) on each of the given records through a
    /// stored procedure; the ids are sent as one comma-separated list.
    /// </summary>
    public class ToggleFlagCommand : DataCommandBase
    {
        private readonly int _flagId;
        private readonly List<int> _recordIds;

        public ToggleFlagCommand(int flagId, List<int> recordIds)
        {
            _flagId = flagId;
            _recordIds = recordIds;
        }

        public override IResult Execute()
        {
            try
            {
                var parmNames = new[]
                {
                    "pvFlag_Id",
                    "pvId_List",
                    "pvCurrentUserId"
                };

                var parmValues = new object[]
                {
                    _flagId,
                    string.Join(",", _recordIds),
                    DataSvc.CurrentUserId
                };

                CallStoredProcedure("sp_SYS_ToggleFlag", parmNames, parmValues);
            }
            catch (Exception ex)
            {
                return new DbError("Unable to change the flag on the selected records.", ex);
            }

            return new Ok();
        }
    }
}

/*
 * Supplies a fixed two-entry picklist for how activity auto-posting is applied, exported through
 * MEF as the data access service for ActivityAutoPostApplicationDto.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ActivityAutoPostApplicationDto>))]
    public class ActivityAutoPostApplicationAccessService : DataAccessServiceBase<ActivityAutoPostApplicationDto>
    {
        public override BindingList<ActivityAutoPostApplicationDto> GetCollection(object[] parameterValues)
        {
            // A new list is built on every call, so callers may change it freely; "Specific
            // Status" (value 1) is the only entry marked as the default.
            var records = new BindingList<ActivityAutoPostApplicationDto>
            {
                new ActivityAutoPostApplicationDto { DisplayValueProperty = "Specific Status", DataValueProperty = 1, IsDefaultProperty = true },
                new ActivityAutoPostApplicationDto { DisplayValueProperty = "Any Undefined Status", DataValueProperty = 2, IsDefaultProperty = false }
            };

            return records;
        }
    }
}

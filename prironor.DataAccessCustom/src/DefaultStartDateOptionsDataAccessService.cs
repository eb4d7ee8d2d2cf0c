/*
 * Provides a fixed three-entry picklist of default start date choices, exported through MEF under
 * IDataAccessService<DefaultStartDateTypeDto>; GetCollection ignores its parameters.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<DefaultStartDateTypeDto>))]
    public class DefaultStartDateOptionsDataAccessService : DataAccessServiceBase<DefaultStartDateTypeDto>
    {
        public override BindingList<DefaultStartDateTypeDto> GetCollection(object[] parameterValues)
        {
            // Each DataValue is a short string code rather than a number, so anything that stores
            // or compares the choice must match these exact strings, case included.
            var records = new BindingList<DefaultStartDateTypeDto>
            {
                new DefaultStartDateTypeDto { DataValue = "NA",   DisplayName = "(Leave Blank)" },
                new DefaultStartDateTypeDto { DataValue = "NOW",  DisplayName = "Current Date" },
                new DefaultStartDateTypeDto { DataValue = "DDMM", DisplayName = "Specific Day and Month"}
            };

            return records;
        }
    }
}

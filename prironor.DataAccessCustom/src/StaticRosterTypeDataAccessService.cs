/*
 * Supplies the static roster type picklist, exported through MEF for the StaticRosterTypeListDto
 * contract.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports.Settings;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<StaticRosterTypeListDto>))]
    public class StaticRosterTypeDataAccessService : DataAccessServiceBase<StaticRosterTypeListDto>
    {
        public override BindingList<StaticRosterTypeListDto> GetCollection(object[] parameterValues)
        {
            // Values 1 to 3 select Active Statuses, Inactive Statuses and Expired Members. Active
            // Statuses is the default, and only the first entry sets IsDefaultProperty; the other
            // two leave it unset.
            var data = new BindingList<StaticRosterTypeListDto>
            {
                new StaticRosterTypeListDto{DataValueProperty = 1, DisplayValueProperty = "Active Statuses", IsDefaultProperty = true},
                new StaticRosterTypeListDto{DataValueProperty = 2, DisplayValueProperty = "Inactive Statuses"},
                new StaticRosterTypeListDto{DataValueProperty = 3, DisplayValueProperty = "Expired Members"}
            };

            return data;
        }
    }
}

/*
 * Supplies a fixed three-entry picklist with the codes X, Y and N. The MEF Export attribute
 * registers the class under the IDataAccessService contract for its DTO type, so any importer of
 * that contract receives this list.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ActiveAddressOptionListDto>))]
    public class ActiveAddressOptionListDataAccessService : DataAccessServiceBase<ActiveAddressOptionListDto>
    {
        public override BindingList<ActiveAddressOptionListDto> GetCollection(object[] parameterValues)
        {
            // A new list is built on each call. "Y" (Selected) is the flagged default, not the "X"
            // (Any) entry.
            var data = new BindingList<ActiveAddressOptionListDto>
            {
                new ActiveAddressOptionListDto{DataValue = "X", DisplayName = "(Any)"},
                 new ActiveAddressOptionListDto{DataValue = "Y", DisplayName = "Selected", IsDefaultProperty = true},
                 new ActiveAddressOptionListDto{DataValue = "N", DisplayName = "Cleared"}
            };

            return data;
        }
    }
}

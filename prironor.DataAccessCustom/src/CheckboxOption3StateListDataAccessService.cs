/*
 * Supplies a fixed three-state checkbox picklist, exported through MEF under IDataAccessService
 * for its DTO, with the codes A, Y and N.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<CheckboxOption3StateListDto>))]
    public class CheckboxOption3StateListDataAccessService : DataAccessServiceBase<CheckboxOption3StateListDto>
    {
        public override BindingList<CheckboxOption3StateListDto> GetCollection(object[] parameterValues)
        {
            // Unlike the active-address list, the "any" code here is "A", and that entry is the
            // default. A new list is made on each call.
            var data = new BindingList<CheckboxOption3StateListDto>
            {
                new CheckboxOption3StateListDto{DataValue = "A", DisplayName = "(Any)", IsDefaultProperty = true},
                new CheckboxOption3StateListDto{DataValue = "Y", DisplayName = "Selected"},
                new CheckboxOption3StateListDto{DataValue = "N", DisplayName = "Cleared"}
            };

            return data;
        }
    }
}

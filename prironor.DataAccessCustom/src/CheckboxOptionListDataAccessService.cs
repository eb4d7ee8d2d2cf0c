/*
 * Supplies a fixed three-entry picklist for a two-state checkbox filter. It is built fresh on each
 * call and exported through MEF, so callers resolve it by its DTO type rather than by class.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services

{
    [Export(typeof(IDataAccessService<CheckboxOption2StateListDto>))]
    public class CheckboxOptionListDataAccessService : DataAccessServiceBase<CheckboxOption2StateListDto>
    {
        public override BindingList<CheckboxOption2StateListDto> GetCollection(object[] parameterValues)
        {

            // Only the "(Any)" entry is flagged default, and it alone carries a null DataValue;
            // the other two carry the single-letter codes "Y" and "N".
            var returnCollection = new BindingList<CheckboxOption2StateListDto>
            {
                new CheckboxOption2StateListDto() { DataValue = null, DisplayName = "(Any)", IsDefaultProperty = true},
                new CheckboxOption2StateListDto() { DataValue = "Y", DisplayName = "Selected"},
                new CheckboxOption2StateListDto() { DataValue = "N", DisplayName = "Cleared"},
            };
            return returnCollection;
        }
    }
}

/*
 * Supplies the picklist of what an item category applies to, exported through MEF for
 * ItemCategoryApplyToDto; GetCollection ignores parameterValues and builds a new list on each
 * call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ItemCategoryApplyToDto>))]
    public class ItemCategoryApplyToDataAccessService : DataAccessServiceBase<ItemCategoryApplyToDto>
    {
        public override BindingList<ItemCategoryApplyToDto> GetCollection(object[] parameterValues)
        {
            // Value 0, "(All)", is the default; Members (1) and Groups (2) leave IsDefaultProperty
            // unset, so they keep whatever default the DTO gives that property.
            var list = new BindingList<ItemCategoryApplyToDto>
            {
                new ItemCategoryApplyToDto() { DataValueProperty = 0, DisplayValueProperty = "(All)", IsDefaultProperty = true },
                new ItemCategoryApplyToDto { DataValueProperty = 1, DisplayValueProperty = "Members" },
                new ItemCategoryApplyToDto { DataValueProperty = 2, DisplayValueProperty = "Groups" }
            };

            return list;
        }
    }
}

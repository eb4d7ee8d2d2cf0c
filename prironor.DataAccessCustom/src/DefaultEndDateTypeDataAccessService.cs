/*
 * Supplies the three ways a default end date can be set: left blank, a specific day and month, or
 * a number of months added to the start date. Each way is a short code plus a label.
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
    
    [Export(typeof(IDataAccessService<DefaultEndDateTypeDto>))]
    public class DefaultEndDateTypeDataAccessService : DataAccessServiceBase<DefaultEndDateTypeDto>
    {
        public override BindingList<DefaultEndDateTypeDto> GetCollection(object[] parameterValues)
        {

            // No entry here sets IsDefaultProperty, unlike several of the other picklists in this
            // set.
            var list = new BindingList<DefaultEndDateTypeDto>
            {
                new DefaultEndDateTypeDto() { DataValue = "NA", DisplayName = "(Leave Blank)"},
                new DefaultEndDateTypeDto() { DataValue = "DDMM", DisplayName = "Specific Day and Month"},
                new DefaultEndDateTypeDto() { DataValue = "ADD", DisplayName = "Add a number of months to the Start Date"},
            };

            return list;
        }
    }
}

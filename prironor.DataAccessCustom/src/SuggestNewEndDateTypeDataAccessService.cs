/*
 * Supplies the choices for how a new end date is suggested, exported through MEF for
 * SuggestEndDateTypeDto.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<SuggestEndDateTypeDto>))]
    public class SuggestNewEndDateTypeDataAccessService : DataAccessServiceBase<SuggestEndDateTypeDto>
    {
        public override BindingList<SuggestEndDateTypeDto> GetCollection(object[] parameterValues)
        {
            // Values are string codes: "NA" for none and "ADD" for adding months to the end date.
            // "DDMM" and "DDMMYY" stand for a fixed day and month, without or with a year. No
            // entry is marked as the default.
            var data = new BindingList<SuggestEndDateTypeDto>
            {
                new SuggestEndDateTypeDto{DataValue = "NA", DisplayName = "(None)"},
                new SuggestEndDateTypeDto{DataValue = "ADD", DisplayName = "Add a number of months to the End Date"},
                new SuggestEndDateTypeDto{DataValue = "DDMM", DisplayName = "Specific Day and Month"},
                new SuggestEndDateTypeDto{DataValue = "DDMMYY", DisplayName = "Specific Day, Month and Year"}
            };

            return data;
        }
    }
}

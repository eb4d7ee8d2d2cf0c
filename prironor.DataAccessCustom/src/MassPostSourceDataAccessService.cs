/*
 * Lists the five sources a mass posting can take its amount from. These are a specific amount, the
 * minimum or maximum amount for the posting type, or yearly dues looked up either for a selected
 * status or for each record's own status. Each source is an integer code from 1 to 5 with a label,
 * only code 1 is flagged default, and a new list is built on every call.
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
    [Export(typeof(IDataAccessService<MassPostAmountSourceDto>))]
    public class MassPostSourceDataAccessService : DataAccessServiceBase<MassPostAmountSourceDto>
    {
        public override BindingList<MassPostAmountSourceDto> GetCollection(object[] parameterValues)
        {
            var returnCollection = new BindingList<MassPostAmountSourceDto>
            {
                new MassPostAmountSourceDto()
                {
                    // Codes run 1 through 5 in list order, so each entry's index is its code minus
                    // one; e.g. "Max Amount for Posting Type" is code 3 at index 2.
                    DataValueProperty = 1,
                    DisplayValueProperty = "Specific Amount" ,
                    IsDefaultProperty = true
                },

                new MassPostAmountSourceDto()
                {
                    DataValueProperty = 2,
                    DisplayValueProperty = "Min Amount for Posting Type",
                    IsDefaultProperty = false
                },

                new MassPostAmountSourceDto()
                {
                    DataValueProperty = 3,
                    DisplayValueProperty = "Max Amount for Posting Type" ,
                    IsDefaultProperty = false
                },

                 new MassPostAmountSourceDto()
                {
                    DataValueProperty = 4,
                    DisplayValueProperty = "Yearly Dues for selected Status",
                    IsDefaultProperty = false
                },
                 new MassPostAmountSourceDto()
                {
                    DataValueProperty = 5,
                    DisplayValueProperty = "Yearly Dues for record Status",
                    IsDefaultProperty = false
                },
            };

            return returnCollection;
        }
    }
}

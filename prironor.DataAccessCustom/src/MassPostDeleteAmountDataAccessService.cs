/*
 * Offers the two amount choices for a mass delete of postings: any amount or a specific amount.
 * The choices are integer codes 1 and 2, and code 1 is marked default.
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
    [Export(typeof(IDataAccessService<MassPostDeleteAmountSourceDto>))]
    public class MassPostDeleteAmountDataAccessService : DataAccessServiceBase<MassPostDeleteAmountSourceDto>

    {
        public override BindingList<MassPostDeleteAmountSourceDto> GetCollection(object[] parameterValues)
        {

            var returnCollection = new BindingList<MassPostDeleteAmountSourceDto>
            {
                new MassPostDeleteAmountSourceDto()
                {
                    // Unlike the string-coded picklists, these DTOs use DataValueProperty and
                    // DisplayValueProperty with integer codes. Code 1 is "(Any)" and is the only
                    // entry marked default.
                    DataValueProperty = 1,
                    DisplayValueProperty = "(Any)" ,
                    IsDefaultProperty = true
                },

                new MassPostDeleteAmountSourceDto()
                {
                    DataValueProperty = 2,
                    DisplayValueProperty = "Specific Amount",
                    IsDefaultProperty = false
                }

            };

            return returnCollection;
        }
    }
}

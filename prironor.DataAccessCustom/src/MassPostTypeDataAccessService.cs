/*
 * Supplies the two kinds of mass posting, a manual amount or a zero-balance posting, as integer
 * codes 1 and 2. Code 1 is flagged default.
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
    [Export(typeof(IDataAccessService<MassPostTypeDto>))]
    public class MassPostTypeDataAccessService : DataAccessServiceBase<MassPostTypeDto>
    {
        public override BindingList<MassPostTypeDto> GetCollection(object[] parameterValues)
        {
            var returnCollection = new BindingList<MassPostTypeDto>
            {
                new MassPostTypeDto()
                {
                    // Only the first entry sets IsDefaultProperty to true, and the second sets it
                    // to false explicitly, so the list holds exactly one default.
                    DataValueProperty = 1,
                    DisplayValueProperty = "Manual Amount" ,
                    IsDefaultProperty = true
                },

                new MassPostTypeDto()
                {
                    DataValueProperty = 2,
                    DisplayValueProperty = "Zero-Balance",
                    IsDefaultProperty = false
                }

            };

            return returnCollection;
        }
    }
}

/*
 * Supplies the two places a mass posting can take the status from: the member record itself, or
 * one specific status. Code 1, "From Member Record", is the default.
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
    [Export(typeof(IDataAccessService<MassPostStatusSourceDto>))]
    public class MassPostStatusSourceDataAccessService : DataAccessServiceBase<MassPostStatusSourceDto>
    {
        public override BindingList<MassPostStatusSourceDto> GetCollection(object[] parameterValues)
        {
            var returnCollection = new BindingList<MassPostStatusSourceDto>
            {
                new MassPostStatusSourceDto()
                {
                    // These integer codes set this list apart from the other mass-posting
                    // picklists only through the DTO type; the same numbers 1 and 2 mean different
                    // things in each list.
                    DataValueProperty = 1,
                    DisplayValueProperty = "From Member Record" ,
                    IsDefaultProperty = true
                },

                new MassPostStatusSourceDto()
                {
                    DataValueProperty = 2,
                    DisplayValueProperty = "Specific Status",
                    IsDefaultProperty = false
                }

            };

            return returnCollection;
        }
    }
}

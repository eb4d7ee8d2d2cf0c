/*
 * Offers the two scopes for a mass posting: only the selected records, or all records for a
 * selected status. Each choice is an integer code with a label, and code 1 is the default.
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
    [Export(typeof(IDataAccessService<MassPostRecordsDto>))]
    public class MassPostRecordsDataAccessService : DataAccessServiceBase<MassPostRecordsDto>
    {
        public override BindingList<MassPostRecordsDto> GetCollection(object[] parameterValues)
        {

            var returnCollection = new BindingList<MassPostRecordsDto>
            {
                new MassPostRecordsDto()
                {
                    // Codes 1 and 2 are the values a consumer receives, so relabelling an entry
                    // keeps its meaning but renumbering changes what the integer stands for.
                    DataValueProperty = 1,
                    DisplayValueProperty = "Selected Records" ,
                    IsDefaultProperty = true
                },

                new MassPostRecordsDto()
                {
                    DataValueProperty = 2,
                    DisplayValueProperty = "Records for selected Status",
                    IsDefaultProperty = false
                }

            };

            return returnCollection;




        }
    }
}

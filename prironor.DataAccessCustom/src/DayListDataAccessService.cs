/*
 * Builds the day-of-month picklist with entries 1 through 31, regardless of month, optionally
 * preceded by an "(All)" entry when the first parameter reads as true.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace prironor.DataAccessCustom.Services

{
    [Export(typeof(IDataAccessService<DayListDto>))]
    public class DayListDataAccessService : DataAccessServiceBase<DayListDto>
    {

        public override BindingList<DayListDto> GetCollection(object[] parameterValues)
        {
            var returnCollection = new BindingList<DayListDto>();

            // Any() confirms the array is non-empty before element 0 is indexed. The value goes
            // through ToString, so a bool true or the string "True" in any case adds the option,
            // while false or an unparsable value leaves it out.
            if (parameterValues.Any() && bool.TryParse(parameterValues[0].ToString(), out var addAllDaysOption)) 
            {
                if (addAllDaysOption)
                {
                    // DayId -1 marks the all-days entry and lies outside the 1 to 31 range used
                    // for real days.
                    var allDaysOption = new DayListDto()
                    {
                        DayName = "(All)",
                        DayId = -1,
                    };
                    
                    returnCollection.Add(allDaysOption);
                }

            };



            // Each day's name is its number as text, e.g. i = 7 gives DayName "7" and DayId 7; the
            // list holds 32 entries with the (All) option and 31 without it.
            for (int i = 1; i <= 31; i++)
            {
                var tempDto = new DayListDto()
                {
                    DayName = i.ToString(),
                    DayId = i,
                };

                returnCollection.Add(tempDto);
            }

           
            return returnCollection;
        }
    }
}

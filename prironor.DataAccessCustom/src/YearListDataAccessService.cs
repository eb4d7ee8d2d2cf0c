/*
 * Builds a picklist of years starting at the current year and is exported via MEF for YearListDto.
 * The first parameter sets how many years ahead to include. An optional second parameter puts an
 * (All) entry at the top.
 */
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<YearListDto>))]
    public class YearListDataAccessService : DataAccessServiceBase<YearListDto>
    {
        public override BindingList<YearListDto> GetCollection(object[] parameterValues)
        {
            var yearCollection = new BindingList<YearListDto>();

            int defaultRange = 5;
            // When the first value's text does not parse as an integer, the range falls back to 5,
            // and with no parameters the starting value of 5 stands.
            if (parameterValues.Any() && !Int32.TryParse(parameterValues[0].ToString(), out defaultRange))
                defaultRange = 5;

            if (parameterValues.Length > 1)
            {
                // The (All) row, with YearId -1, is added only when the second value's text parses
                // as true. Any value that cannot be parsed, or that parses as false, is ignored.
                if (Boolean.TryParse(parameterValues[1].ToString(), out bool includeALL))
                {
                    if (includeALL)
                    {
                        var All = new YearListDto { YearName = "(All)", YearId = -1 };
                        yearCollection.Add(All);
                    }
                }
            }

            int year = DateTime.Now.Year;

            // The upper bound is inclusive, so a range of 5 gives the current year plus the next
            // five, six entries. A negative range gives no year entries.
            while(year <= DateTime.Now.Year + defaultRange)
            {
                YearListDto dto = new YearListDto { YearName = year.ToString(), YearId = year};
                yearCollection.Add(dto);
                year++;
            }
            return yearCollection;
        }

    }
}

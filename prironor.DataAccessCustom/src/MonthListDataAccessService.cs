/*
 * Produces the twelve calendar months as a picklist, optionally preceded by an "(All)" entry, and
 * exports it through MEF for MonthListDto. The names come from the invariant culture, so they stay
 * the same whatever the user's locale.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Globalization;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<MonthListDto>))]
    public class MonthListDataAccessService : DataAccessServiceBase<MonthListDto>
    {
        public override BindingList<MonthListDto> GetCollection(object[] parameterValues)
        {
            var records = new BindingList<MonthListDto>();
            var includeAllOption = false;

            // The first parameter is read with ToString and bool.TryParse, so true, "True" and
            // "true" all turn the option on. Unparsable text, or an empty array, leaves it off.
            if (parameterValues.Any() && bool.TryParse(parameterValues[0].ToString(), out var allMonthsRequested))
            {
                includeAllOption = allMonthsRequested;
            }

            // check to see if AllMonths has been requested
            if (includeAllOption)
            {
                // MonthId -1 marks the "(All)" row, which comes first and cannot collide with
                // months 1 to 12.
                var obj = new MonthListDto
                {
                    MonthName = "(All)",
                    MonthAbbr = string.Empty,
                    MonthId = -1
                };

                records.Add(obj);
            }

            // The loop runs from 1 to 12 inclusive because the month-name lookups are 1-based; for
            // example, i = 1 gives "January" and "Jan".
            for (var i = 1; i <= 12; i++)
            {
                var list = new MonthListDto
                {
                    MonthName = DateTimeFormatInfo.InvariantInfo.GetMonthName(i),
                    MonthAbbr = DateTimeFormatInfo.InvariantInfo.GetAbbreviatedMonthName(i),
                    MonthId = i
                };

                records.Add(list);
            }

            return records;
        }
    }
}

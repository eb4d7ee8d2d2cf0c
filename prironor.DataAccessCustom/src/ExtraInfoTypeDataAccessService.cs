/*
 * Builds the picklist of extra-info display options and exposes it through MEF as the data access
 * service for ExtraInfoTypeDto. Each option pairs an integer value and a label with a preview
 * string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ExtraInfoTypeDto>))]
    public class ExtraInfoTypeDataAccessService : DataAccessServiceBase<ExtraInfoTypeDto>
    {
        public override BindingList<ExtraInfoTypeDto> GetCollection(object[] parameterValues)
        {
            // The date previews use DateTime.Today in the current culture's short date format, so
            // the sample text changes by day and locale. For example, entry 2 reads as today's
            // short date followed by " (ABC)", and entry 0 has an empty preview.
            var records = new BindingList<ExtraInfoTypeDto>
            {
                new ExtraInfoTypeDto { DataValue = 0, DisplayName = "(None)",                   SampleText = "" },
                new ExtraInfoTypeDto { DataValue = 1, DisplayName = "End Date",                 SampleText = $"{DateTime.Today.ToShortDateString()}" },
                new ExtraInfoTypeDto { DataValue = 2, DisplayName = "End Date & Status",        SampleText = $"{DateTime.Today.ToShortDateString()} (ABC)" },
                new ExtraInfoTypeDto { DataValue = 3, DisplayName = "Status",                   SampleText = $"Status: ABC" },
                new ExtraInfoTypeDto { DataValue = 4, DisplayName = "Custom Text",              SampleText = $"(My Text)" }
            };

            return records;
        }
    }
}

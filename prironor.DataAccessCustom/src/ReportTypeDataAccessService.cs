/*
 * Supplies the report-type picklist, exported through MEF for ReportTypeDto; GetCollection ignores
 * parameterValues and builds a new list on each call, taking every display name from
 * ReportDto.GetReportTypeName instead of writing the names out here.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ReportTypeDto>))]
    public class ReportTypeDataAccessService : DataAccessServiceBase<ReportTypeDto>
    {
        public override BindingList<ReportTypeDto> GetCollection(object[] parameterValues)
        {
            // Entries are listed in display order rather than by value, as 2, 4, 6, 3, 5, 1, 7;
            // the BindingList keeps this order, and type 1 is the default even though it appears
            // sixth.
            var list = new BindingList<ReportTypeDto>
            {
                new ReportTypeDto { DataValueProperty = 2, DisplayValueProperty = ReportDto.GetReportTypeName(2), IsDefaultProperty = false},
                new ReportTypeDto { DataValueProperty = 4, DisplayValueProperty = ReportDto.GetReportTypeName(4), IsDefaultProperty = false},
                new ReportTypeDto { DataValueProperty = 6, DisplayValueProperty = ReportDto.GetReportTypeName(6), IsDefaultProperty = false},
                new ReportTypeDto { DataValueProperty = 3, DisplayValueProperty = ReportDto.GetReportTypeName(3), IsDefaultProperty = false},
                new ReportTypeDto { DataValueProperty = 5, DisplayValueProperty = ReportDto.GetReportTypeName(5), IsDefaultProperty = false},
                new ReportTypeDto { DataValueProperty = 1, DisplayValueProperty = ReportDto.GetReportTypeName(1), IsDefaultProperty = true},
                new ReportTypeDto { DataValueProperty = 7, DisplayValueProperty = ReportDto.GetReportTypeName(7), IsDefaultProperty = false}
            };

            return list;
        }
    }
}

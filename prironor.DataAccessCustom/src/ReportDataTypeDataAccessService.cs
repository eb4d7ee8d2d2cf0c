/*
 * Supplies the report data type picklist, exported through MEF for the ReportDataTypeDto contract.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ReportDataTypeDto>))]
    public class ReportDataTypeDataAccessService : DataAccessServiceBase<ReportDataTypeDto>
    {
        public override BindingList<ReportDataTypeDto> GetCollection(object[] parameterValues)
        {
            // Values run downward from 106 to 104, so list order and value order differ, and an
            // entry's position does not give its value. No entry is marked as the default.
            var data = new BindingList<ReportDataTypeDto>
            {
                new ReportDataTypeDto{DataValueProperty = 106, DisplayValueProperty = "Activity", IsDefaultProperty = false},
                new ReportDataTypeDto{DataValueProperty = 105, DisplayValueProperty = "Group", IsDefaultProperty = false},
                new ReportDataTypeDto{DataValueProperty = 104, DisplayValueProperty = "Member", IsDefaultProperty = false}
            };

            return data;
        }
    }
}

/*
 * Supplies the report orientation picklist, exported through MEF under
 * IDataAccessService<ReportOrientationDto>.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ReportOrientationDto>))]
    public class ReportOrientationDataAccessService : DataAccessServiceBase<ReportOrientationDto>
    {
        public override BindingList<ReportOrientationDto> GetCollection(object[] parameterValues)
        {
            // Values are one-letter string codes: "P" for Portrait, which is the default, and "L"
            // for Landscape. Both entries set IsDefaultProperty explicitly, and a fresh list is
            // returned on each call.
            var data = new BindingList<ReportOrientationDto>
            {
                new ReportOrientationDto{DataValueProperty = "P", DisplayValueProperty = "Portrait", IsDefaultProperty = true},
                new ReportOrientationDto{DataValueProperty = "L", DisplayValueProperty = "Landscape", IsDefaultProperty = false}
            };

            return data;
        }
    }
}

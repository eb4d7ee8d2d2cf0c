/*
 * Supplies the report export format picklist, exported through MEF under
 * IDataAccessService<ExportFormatDto>.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Workspaces;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ExportFormatDto>))]
    public class ExportFormatDataAccessService : DataAccessServiceBase<ExportFormatDto>
    {
        public override BindingList<ExportFormatDto> GetCollection(object[] parameterValues)
        {
            // PDF, Excel, TXT and CSV map to 0 through 3, and PDF is the only default. Each value
            // is set explicitly, so reordering entries changes the display order but not the
            // numbers the entries carry.
            var data = new BindingList<ExportFormatDto>
            {
                new ExportFormatDto{DataValueProperty = 0, DisplayValueProperty = "PDF", IsDefaultProperty = true},
                new ExportFormatDto{DataValueProperty = 1, DisplayValueProperty = "Excel", IsDefaultProperty = false},
                new ExportFormatDto{DataValueProperty = 2, DisplayValueProperty = "TXT", IsDefaultProperty = false},
                new ExportFormatDto{DataValueProperty = 3, DisplayValueProperty = "CSV", IsDefaultProperty = false}
            };

            return data;
        }
    }

}

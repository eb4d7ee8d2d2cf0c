/*
 * Supplies the picklist of which rows to export, exported through MEF for ExportRowsDto;
 * GetCollection ignores parameterValues and returns a new list on each call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ExportRowsDto>))]
    public class ExportRowsDataAccessService : DataAccessServiceBase<ExportRowsDto>
    {
        public override BindingList<ExportRowsDto> GetCollection(object[] parameterValues)
        {
            // Value 0 stands for all records and is the default, and value 1 stands for only the
            // selected records.
            var list = new BindingList<ExportRowsDto>
            {
                new ExportRowsDto { DataValueProperty = 0, DisplayValueProperty = "All Records", IsDefaultProperty = true},
                new ExportRowsDto { DataValueProperty = 1, DisplayValueProperty = "Selected Records", IsDefaultProperty = false}
            };

            return list;
        }
    }
}

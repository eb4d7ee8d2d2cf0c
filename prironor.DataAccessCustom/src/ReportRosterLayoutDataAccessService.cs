/*
 * Supplies the roster layout picklist, exported through MEF under
 * IDataAccessService<ReportRosterLayoutDto>. It is the only list in this set tagged
 * CachableCollection(true).
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [CachableCollection(true)]
    [Export(typeof(IDataAccessService<ReportRosterLayoutDto>))]
    public class ReportRosterLayoutDataAccessService : DataAccessServiceBase<ReportRosterLayoutDto>
    {
        public override BindingList<ReportRosterLayoutDto> GetCollection(object[] parameterValues)
        {
            // Each value packs two parts split by a semicolon: the column count (2, 3 or 4) and a
            // Y or N flag matching whether the display name says "with heading". For example,
            // "3;Y" is "3 Column, with heading". The default is "2;Y", not the first entry.
            var data = new BindingList<ReportRosterLayoutDto>
            {
                new ReportRosterLayoutDto{DataValueProperty = "2;N", DisplayValueProperty = "2 Column", IsDefaultProperty = false},
                 new ReportRosterLayoutDto{DataValueProperty = "2;Y", DisplayValueProperty = "2 Column, with heading", IsDefaultProperty = true},
                 new ReportRosterLayoutDto{DataValueProperty = "3;N", DisplayValueProperty = "3 Column", IsDefaultProperty = false},
                 new ReportRosterLayoutDto{DataValueProperty = "3;Y", DisplayValueProperty = "3 Column, with heading", IsDefaultProperty = false},
                 new ReportRosterLayoutDto{DataValueProperty = "4;N", DisplayValueProperty = "4 Column", IsDefaultProperty = false},
                 new ReportRosterLayoutDto{DataValueProperty = "4;Y", DisplayValueProperty = "4 Column, with heading", IsDefaultProperty = false}
            };

            return data;
        }
    }
}

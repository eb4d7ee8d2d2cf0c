/*
 * Supplies the report paper size picklist, exported through MEF for the ReportPaperKindDto
 * contract.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ReportPaperKindDto>))]
    public class ReportPaperKindDataAccessService : DataAccessServiceBase<ReportPaperKindDto>
    {
        public override BindingList<ReportPaperKindDto> GetCollection(object[] parameterValues)
        {
            // Values are short string codes: "LTR" for US Letter, which is the default, and "A4"
            // for A4. The display text is what a user sees, and the code is what the entry holds.
            var data = new BindingList<ReportPaperKindDto>
            {
                new ReportPaperKindDto{DataValueProperty = "LTR", DisplayValueProperty = "US Letter", IsDefaultProperty = true},
                new ReportPaperKindDto{DataValueProperty = "A4", DisplayValueProperty = "A4", IsDefaultProperty = false}
            };

            return data;
        }
    }
}

/*
 * Generates the report line-number choices in a loop rather than listing them, exported through
 * MEF for ReportLineNumberDto.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ReportLineNumberDto>))]
    public class ReportLineNumberDataAccessService : DataAccessServiceBase<ReportLineNumberDto>
    {
        public override BindingList<ReportLineNumberDto> GetCollection(object[] parameterValues)
        {
            var data = new BindingList<ReportLineNumberDto>();

            for (int i = 1; i < 11; i++)
            {
                var item = new ReportLineNumberDto
                {
                    DataValueProperty = i,
                    DisplayValueProperty = string.Format("Line {0}", i),
                    IsDefaultProperty = i == 1
                };

                data.Add(item);
            }

            return data;
        }
    }
}

/*
 * Supplies the report calculation type picklist, exported through MEF under
 * IDataAccessService<CalculationTypeDto>.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<CalculationTypeDto>))]
    public class ReportCalculationTypeDataAccessService : DataAccessServiceBase<CalculationTypeDto>
    {
        public override BindingList<CalculationTypeDto> GetCollection(object[] parameterValues)
        {
            // The integer values are 0 for "(None)", which is the default, 1 for Average and 2 for
            // Sum. A new list is created on each call, so changes made by one caller do not reach
            // the next.
            var data = new BindingList<CalculationTypeDto>
              {
                  new CalculationTypeDto{DataValueProperty = 0, DisplayValueProperty = "(None)", IsDefaultProperty = true},
                  new CalculationTypeDto{DataValueProperty = 1, DisplayValueProperty = "Average", IsDefaultProperty = false},
                  new CalculationTypeDto{DataValueProperty = 2, DisplayValueProperty = "Sum", IsDefaultProperty = false}
              };

            return data;
        }
    }
}

/*
 * Supplies the comparison operators for date-range criteria, exported through MEF for
 * OperatorListDateRangeDto. Each entry carries a short name, a description for display and the
 * operator value.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<OperatorListDateRangeDto>))]
    public class OperatorListDateRangeDataAccessService : DataAccessServiceBase<OperatorListDateRangeDto>
    {
        public override BindingList<OperatorListDateRangeDto> GetCollection(object[] parameterValues)
        {
            // Name and value are the same string in every entry, and "=" is the default. The last
            // entry, "[a,b]", is the within-range choice, described with two ends a and b, unlike
            // the six single-value comparisons before it.
            var data = new BindingList<OperatorListDateRangeDto>
            {
                new OperatorListDateRangeDto{OperatorName = "=", OperatorDescription = "Equal To (=)", OperatorValue = "=", IsDefaultProperty = true},
                new OperatorListDateRangeDto{OperatorName = "<>", OperatorDescription = "Does Not Equal (<>)", OperatorValue = "<>"},
                new OperatorListDateRangeDto{OperatorName = "<", OperatorDescription = "Less Than (<)", OperatorValue = "<"},
                new OperatorListDateRangeDto{OperatorName = "<=", OperatorDescription = "Less Than or Equal To (<=)", OperatorValue = "<="},
                new OperatorListDateRangeDto{OperatorName = ">", OperatorDescription = "Greater Than (>)", OperatorValue = ">"},
                new OperatorListDateRangeDto{OperatorName = ">=", OperatorDescription = "Greater Than or Equal To (>=)", OperatorValue = ">="},
                new OperatorListDateRangeDto{OperatorName = "[a,b]", OperatorDescription = "Within Range ([a,b])", OperatorValue = "[a,b]"}
            };

            return data;
        }
    }
}

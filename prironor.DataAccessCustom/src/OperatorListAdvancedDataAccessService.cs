/*
 * Returns the comparison operators offered as a picklist, exported through MEF under
 * IDataAccessService<OperatorListAdvancedDto>. Each entry pairs a readable label with SQL-style
 * operator text.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<OperatorListAdvancedDto>))]
    public class OperatorListAdvancedDataAccessService : DataAccessServiceBase<OperatorListAdvancedDto>
    {
        public override BindingList<OperatorListAdvancedDto> GetCollection(object[] parameterValues)
        {
            // The list order is the display order. Consumers receive the OperatorValue strings, so
            // a label can be reworded safely, but changing a value such as "<>" or "NOT LIKE"
            // changes what callers get.
            var operators = new BindingList<OperatorListAdvancedDto>
            {
                new OperatorListAdvancedDto { OperatorName = "Equal To (=)",                  OperatorValue = "=" },
                new OperatorListAdvancedDto { OperatorName = "Does Not Equal (<>)",           OperatorValue = "<>" },
                new OperatorListAdvancedDto { OperatorName = "Less Than (<)",                 OperatorValue = "<" },
                new OperatorListAdvancedDto { OperatorName = "Less Than or Equal To (<=)",    OperatorValue = "<=" },
                new OperatorListAdvancedDto { OperatorName = "Greater Than (>)",              OperatorValue = ">" },
                new OperatorListAdvancedDto { OperatorName = "Greater Than or Equal To (>=)", OperatorValue = ">=" },
                new OperatorListAdvancedDto { OperatorName = "Like",                          OperatorValue = "LIKE" },
                new OperatorListAdvancedDto { OperatorName = "Not Like",                      OperatorValue = "NOT LIKE" }
            };

            return operators;
        }
    }
}

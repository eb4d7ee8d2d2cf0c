/*
 * Supplies a fixed picklist of boolean operators, exported through MEF as the IDataAccessService
 * for BooleanOperatorListDto; GetCollection ignores parameterValues and builds a fresh list on
 * every call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<BooleanOperatorListDto>))]
    public class BooleanOperatorListDataAccessService : DataAccessServiceBase<BooleanOperatorListDto>
    {
        public override BindingList<BooleanOperatorListDto> GetCollection(object[] parameterValues)
        {
            // And and Or use the same text for name and value; the last entry pairs an empty name
            // with a null value, which adds a blank choice.
            var list = new BindingList<BooleanOperatorListDto>
            {
                new BooleanOperatorListDto { OperatorName = "And", OperatorValue = "And" },
                new BooleanOperatorListDto { OperatorName = "Or", OperatorValue = "Or" },
                new BooleanOperatorListDto { OperatorName = "", OperatorValue = null }
            };

            return list;
        }
    }
}

/*
 * Supplies the fixed debit/credit picklist, exported through MEF for DebitCreditOptionDto;
 * GetCollection ignores parameterValues and returns a new list on each call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<DebitCreditOptionDto>))]
    public class DebitCreditOptionDataAccessService : DataAccessServiceBase<DebitCreditOptionDto>
    {
        public override BindingList<DebitCreditOptionDto> GetCollection(object[] parameterValues)
        {
            // DisplayName is the text the user sees and DataValue is the one-letter code that is
            // kept: D for Debit, C for Credit and B for the "(Any)" entry.
            var list = new BindingList<DebitCreditOptionDto>()
            {
                new DebitCreditOptionDto() {DisplayName = "Debit", DataValue = "D"},
                new DebitCreditOptionDto() { DisplayName = "Credit", DataValue = "C" },
                new DebitCreditOptionDto() { DisplayName = "(Any)", DataValue = "B" }
            };

            return list;
        }
    }
}

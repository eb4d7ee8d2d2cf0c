/*
 * Supplies the three receipt choices for a posting, coded "N", "Y" and "P": no receipt, mark for
 * printing, or print on save.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services

{
    [Export(typeof(IDataAccessService<PostingPrintReceiptDto>))]
    public class PostingPrintReceiptDataAccessService : DataAccessServiceBase<PostingPrintReceiptDto>
    {
        public override BindingList<PostingPrintReceiptDto> GetCollection(object[] parameterValues)
        {

            // Only "N" is flagged default. "Y" marks the receipt for printing, and "P" is the code
            // for printing on save.
            var returnCollection = new BindingList<PostingPrintReceiptDto>
            {
                new PostingPrintReceiptDto() { DataValue = "N", DisplayName = "No Receipt", IsDefaultProperty = true},
                new PostingPrintReceiptDto() { DataValue = "Y", DisplayName = "Mark for Printing"},
                new PostingPrintReceiptDto() { DataValue = "P", DisplayName = "Print on Save"},
            };
            return returnCollection;
        }
    }
}

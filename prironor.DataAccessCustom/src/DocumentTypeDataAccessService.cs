/*
 * Supplies a two-entry document type picklist, exported through MEF for the DocumentTypeDto
 * contract.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Documents;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<DocumentTypeDto>))]
    public class DocumentTypeDataAccessService : DataAccessServiceBase<DocumentTypeDto>
    {
        public override BindingList<DocumentTypeDto> GetCollection(object[] parameterValues)
        {
            // Entries pair an integer data value with display text: 0 is Member, which is the
            // default, and 1 is Group. A fresh list is returned on every call.
            var data = new BindingList<DocumentTypeDto>
            {
                new DocumentTypeDto{DataValueProperty = 0, DisplayValueProperty = "Member", IsDefaultProperty = true},
                new DocumentTypeDto{DataValueProperty = 1, DisplayValueProperty = "Group"}
            };

            return data;
        }
    }
}

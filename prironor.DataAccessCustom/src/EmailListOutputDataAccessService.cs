/*
 * Supplies the two output targets for an email list, clipboard and text file, exported through MEF
 * for the EmailListOutputDto contract.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<EmailListOutputDto>))]
    public class EmailListOutputDataAccessService : DataAccessServiceBase<EmailListOutputDto>
    {
        public override BindingList<EmailListOutputDto> GetCollection(object[] parameterValues)
        {
            // OutputType holds lower-case keys that are separate from the capitalised display
            // names. No entry is flagged as the default.
            var data = new BindingList<EmailListOutputDto>
            {
                new EmailListOutputDto{OutputType = "clipboard", DisplayName = "Clipboard"},
                new EmailListOutputDto{OutputType = "text", DisplayName = "Text File"}
            };

            return data;
        }
    }
}

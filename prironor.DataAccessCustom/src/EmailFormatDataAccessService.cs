/*
 * Supplies the two fixed email formats, exported through MEF for EmailFormatDto; GetCollection
 * ignores parameterValues and builds a new list on each call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<EmailFormatDto>))]
    public class EmailFormatDataAccessService : DataAccessServiceBase<EmailFormatDto>
    {
        public override BindingList<EmailFormatDto> GetCollection(object[] parameterValues)
        {
            // Each entry pairs an id (1 or 2) with a FormatPreferenceValue string and an IsHtml
            // flag, and only the HTML entry has IsHtml set to true.
            var list = new BindingList<EmailFormatDto>
            {
                new EmailFormatDto { EmailFormatId = 1, EmailFormatName = "Plain Text", FormatPreferenceValue = "TEXT", IsHtml = false },
                new EmailFormatDto { EmailFormatId = 2, EmailFormatName = "Rich Text (HTML)", FormatPreferenceValue = "HTML", IsHtml = true }
            };

            return list;
        }
    }
}

/*
 * Supplies the delimiter choices for an email list, exported through MEF under
 * IDataAccessService<EmailListDelimiterDto>.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Picklists;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<EmailListDelimiterDto>))]
    public class EmailListDelimiterDataAccessService : DataAccessServiceBase<EmailListDelimiterDto>
    {
        public override BindingList<EmailListDelimiterDto> GetCollection(object[] parameterValues)
        {
            // The first entry's value is the two-letter code "CR" rather than a carriage-return
            // character. The other four values are the literal separator characters themselves. No
            // entry sets IsDefaultProperty.
            var data = new BindingList<EmailListDelimiterDto>
            {
                new EmailListDelimiterDto{Delimiter = "CR", DisplayName = "Carriage Return"},
                new EmailListDelimiterDto{Delimiter = ",", DisplayName = "Comma (,)"},
                new EmailListDelimiterDto{Delimiter = ";", DisplayName = "Semicolon (;)"},
                new EmailListDelimiterDto{Delimiter = ":", DisplayName = "Colon (:)"},
                new EmailListDelimiterDto{Delimiter = "|", DisplayName = "Pipe (|)"}
            };

            return data;
        }
    }
}

/*
 * Supplies the email-type picklist, exported through MEF for EmailTypeDto; GetCollection ignores
 * parameterValues and builds a new list on each call from the members of prironor.Enum.EmailType.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<EmailTypeDto>))]
    public class EmailTypeDataAccessService : DataAccessServiceBase<EmailTypeDto>
    {
        public override BindingList<EmailTypeDto> GetCollection(object[] parameterValues)
        {
            // The id and the name both come from the enum, the id by a cast to int and the name by
            // ToString, so renaming or renumbering a member changes the stored and shown values
            // here as well.
            var list = new BindingList<EmailTypeDto>
            {
                new EmailTypeDto { EmailTypeId = (int)prironor.Enum.EmailType.Mailmerge, EmailTypeName = prironor.Enum.EmailType.Mailmerge.ToString(), QuickDescription = "Personalized email to each recipient, which can include database fields." },
                new EmailTypeDto { EmailTypeId = (int)prironor.Enum.EmailType.Identical, EmailTypeName = prironor.Enum.EmailType.Identical.ToString(), QuickDescription = "Identical email to each recipient." }
            };

            return list;
        }
    }
}

using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Picklists;
using prironor.Enum;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// A container type designed to simplify passing multiple recipients, attachments, email types, and call back methods when creating or modifying an email.  This container just
    /// holds data, the actual work is done elsewhere.
    /// </summary>
    public interface IEmailContainer
    {
        // The user's email format preference.  When true, the user wants html email.
        bool IsUseHtmlMode { get; }

        // The user's email format preference Dto.
        UserPreferenceDto EmailFormatPref { get; }

        //The user's email preview preference Dto.
        UserPreferenceDto EmailPreviewPref { get; }

        // The active workspace this email container is associated to e.g. No workspace, new member email editor, etc...
        WorkspaceTypeEnum WorkspaceType { get; }

        // The type of Email this is
        EmailTypeDto EmailType { get; set; }

        // Complete list of recipients for a personalized email
        List<EmailRecipientDto> RecipientList { get; set; }

        // The following are the TO, Cc and Bcc lists of recipients
        List<EmailRecipientDto> ToList { get; set; }

        /// <summary>
        /// Copy recipients for the message; kept apart from RecipientList, which is the full list
        /// for a personalized email.
        /// </summary>
        List<EmailRecipientDto> CcList { get; set; }

        /// <summary>
        /// Blind copy recipients; kept in their own list so they can be handled apart from the To
        /// and Cc lists.
        /// </summary>
        List<EmailRecipientDto> BccList { get; set; }

        // Complete list of attachments.  Since there is only one, it will also serve as the 'complete' list.
        BindingList<EmailAttachmentDto> AttachmentList { get; set; }

        /// <summary>
        /// Sets the address validation method to be called when TO and Cc addresses are being validated
        /// </summary>
        void SetAddressValidationMethod(System.Func<bool> method);

        /// <summary>
        /// Sets the attachment validation method to be called when validating attachments before sending
        /// </summary>
        void SetAttachmentValidationMethod(System.Func<bool> method);

        /// <summary>
        /// Critical to call prior to sending to validate the entered data.  Will call either the address validation and/or attachment validation methods when those respective lists have data.
        /// </summary>
        bool ValidateBeforeSending();

    }
}

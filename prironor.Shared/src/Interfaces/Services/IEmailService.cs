using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// A service for queuing and sending email messages using the application's email engine.  Call SetupQueue first
    /// to initialize the queue mechanism.
    /// </summary>
    public interface IEmailService
    {
        /// <summary>
        /// Returns true when the email queue has been initialized and is ready to be written to
        /// </summary>
        bool IsQueueInitialized { get; }

        /// <summary>
        /// Setup the email queue settings from the provided Dto
        /// </summary>
        IResult SetupQueue(EmailQueueSetupDto setupData);

        /// <summary>
        /// Create an email attachment dto from the data provided and add it to the merged document.
        /// </summary>
        IResult ConvertImageReferencesToAttachments(ITextControlOutputDocumentDto data, IEnumerable<string> fileReferences);

        /// <summary>
        /// Queue an email message to the current recipient.
        /// </summary>
        IResult QueuePersonalizedEmail(MergedTextControlDocumentDto data, bool isTestMode);

        /// <summary>
        /// Use this overloaded method to queue an email message that does not involve the merge engine.
        /// There is no recipient record to store in this case.
        /// </summary>
        IResult QueueGenericEmail(GenericEmailDocumentDto data, bool isTestMode);

        /// <summary>
        /// Re-initialize the service
        /// </summary>
        void Reset();

        /// <summary>
        /// Create a list of EmailAttachment objects from a semi-colon separated list of file paths
        /// </summary>
        IResult GetAttachmentListFromAttachmentString(string attachmentList);

        /// <summary>
        /// Create a semi-colon separated list of attachment paths from attachment objects
        /// </summary>
        string GetAttachmentStringFromList(BindingList<EmailAttachmentDto> attachmentList);

        /// <summary>
        /// Create an EmailAttachmentDto from the filename entered in the EmailForm TO textbox.  If not valid, error message
        /// result will be returned prompting user to enter a valid one.
        /// </summary>
        IResult CreateAttachmentDtoFromName(string attachmentName);

        /// <summary>
        /// Validations for a recipient list before trying to send an email
        /// </summary>
        List<EmailRecipientDto> CleanRecipientList(List<EmailRecipientDto> list);

        /// <summary>
        /// Confirm an email address is well-formed before trying to send an email
        /// </summary>
        bool IsAddressValid(string emailAddress);

        /// <summary>
        /// Create an image tag ID for the provided attachment
        /// </summary>
        string CreateAttachmentContentId(string attachmentPath);

        /// <summary>
        /// Try to send a queued mail right away.  Use '0' to send the current queue.  If no errors, the queue is deleted, otherwise
        /// it is left in the db and will be processed by the email service, it's up to the caller to know the difference.
        /// </summary>
        void SendQueuedMail(int queueId = 0);

        /// <summary>
        /// Acquires the active queue and tries to send it
        /// </summary>
        void SendActiveQueueMail();

    }
}

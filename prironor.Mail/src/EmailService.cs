/*
 * Builds an outgoing email queue with its messages and attachments, saves each record through the
 * data service, and then hands the queue to the send service. SetupQueue must run first: it saves
 * the queue record that becomes ActiveQueue. The image-conversion, message-queuing and attachment
 * methods refuse to work until ActiveQueueId is above zero. ConvertImageReferencesToAttachments
 * rewrites local image links to content-id links and shares a path-to-id map across calls for the
 * same queue. SendActiveQueueMail or Reset ends the active queue, while the attachment-string and
 * recipient helpers need no queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Mail.Services
{
    /// <summary>
    /// MEF exports this class as IEmailService and builds it through the importing constructor with
    /// its three services.
    /// </summary>
    [Export(typeof(IEmailService))]
    public class EmailService : MtServiceBase, IEmailService
    {
        /// <summary>
        /// Maps each image path already attached to the active queue to its content id, so repeated
        /// references reuse one attachment; SetupQueue, Reset and SendActiveQueueMail replace it
        /// with an empty map.
        /// </summary>
        private Dictionary<string, string> _processedContentFiles;

        [ImportingConstructor]
        public EmailService(ISendMailService sendMailSvc, ICancelTokenService cancelTokenSvc, IDataService dataSvc)
        {
            SendMailSvc = sendMailSvc;
            CancelTokenSvc = cancelTokenSvc;
            DataSvc = dataSvc;
        }

        private ISendMailService SendMailSvc { get; }
        private ICancelTokenService CancelTokenSvc { get; }
        private IDataService DataSvc { get; }

        private EmailQueueDto ActiveQueue { get; set; }
        /// <summary>
        /// Zero means no queue is active, and any positive QueueId counts as initialized.
        /// </summary>
        public int ActiveQueueId => ActiveQueue?.QueueId ?? 0;
        public bool IsQueueInitialized => ActiveQueueId > 0;

        public IResult SetupQueue(EmailQueueSetupDto setupData)
        {
            // Starting a queue clears the image map, so content ids from an earlier queue are not
            // reused.
            _processedContentFiles = new Dictionary<string, string>();
            ActiveQueue = new EmailQueueDto
            {
                ProfileId = setupData.ProfileId,
                SentByUserId = DataSvc.CurrentUserId,
                QueueDate = DateTime.Now,
                SourceAddress = IpService.GetHostName(),
                PriorityId = setupData.PriorityId,
                FormatId = setupData.FormatId,
                Subject = setupData.Subject,
                RawMessage = setupData.RawMessage,
                IsPersonalized = setupData.IsPersonalized,
                WorkspaceTypeId = setupData.WorkspaceTypeId
            };

            // The queue is saved before any attachment, because AddAttachmentsToQueue needs
            // ActiveQueueId and stamps it on each attachment.
            var results = DataSvc.Update(ActiveQueue);
            if (results.IsError)
            {
                return results;
            }

            // An existing array is reused; any other sequence is materialized once, so Any and the
            // later loop do not enumerate it twice.
            var attachmentList = setupData.AttachmentList as EmailAttachmentDto[] ?? setupData.AttachmentList.ToArray();

            if (attachmentList.Any())
            {
                results = AddAttachmentsToQueue(attachmentList);
                if (results.IsError)
                {
                    return results;
                }
            }

            // ActiveQueueId is read from the same DTO instance that was passed to Update.
            return new Ok(ActiveQueueId);
        }

        public IResult ConvertImageReferencesToAttachments(ITextControlOutputDocumentDto data, IEnumerable<string> fileReferences)
        {
            if (!IsQueueInitialized)
            {
                return new AppError("Unable to process file references. The email queue has not been created yet.");
            }

            if (fileReferences == null)
            {
                return new Ok();
            }

            var list = new List<EmailAttachmentDto>();
            // The text is edited in a local variable and written back only after new attachments
            // are saved, so an error leaves the document unchanged.
            var emailTxt = ((TextControlDocumentDto)data).Document;

            // The map of converted files survives across calls until the next SetupQueue or Reset,
            // so images shared by several messages in one queue are embedded once.
            if (_processedContentFiles == null)
            {
                _processedContentFiles = new Dictionary<string, string>();
            }

            foreach (var fileName in fileReferences)
            {
                // Paths that do not exist are skipped, and their file links stay in the text.
                if (File.Exists(fileName))
                {
                    string contentVal;
                    if (_processedContentFiles.ContainsKey(fileName))
                    {
                        _processedContentFiles.TryGetValue(fileName, out contentVal);
                    }
                    else
                    {
                        contentVal = CreateAttachmentContentId(fileName);
                        // The first character of the new GUID string is replaced by "$", so an id
                        // such as 3f2a... becomes $f2a...; this form goes into both the attachment
                        // and the map.
                        contentVal = "$" + contentVal.Remove(0, 1);

                        var dto = new EmailAttachmentDto
                        {
                            FileName = fileName,
                            AttachmentContentId = contentVal,
                            EmailQueueId = ActiveQueueId
                        };

                        list.Add(dto);

                        _processedContentFiles.Add(fileName, contentVal);
                    }

                    var searchText = ConvertFileNameForSearch(fileName);

                    var href = "file:///" + searchText;
                    var src = "cid:" + contentVal;
                    emailTxt = emailTxt.Replace(href, src);
                }
            }

            // Only files first seen in this call are saved here; ids taken from the map belong to
            // attachments saved by an earlier call.
            if (list.Any())
            {
                var results = AddAttachmentsToQueue(list);
                if (results.IsError)
                {
                    return results;
                }
            }

            ((TextControlDocumentDto)data).Document = emailTxt;

            return new Ok();
        }

        public IResult QueuePersonalizedEmail(MergedTextControlDocumentDto data, bool isTestMode)
        {
            if (!IsQueueInitialized)
            {
                return new AppError("Unable to queue document. The email queue has not been created yet.");
            }

            // Personalized messages carry the merged record's id and name and a single To address
            // list, with no Cc or Bcc.
            var dto = new EmailQueueMsgDto
            {
                QueueId = ActiveQueueId,
                ToRecordId = data.RecordId,
                ToName = data.RecordName,
                ToAddressList = data.ToAddress,
                Message = data.Document
            };

            var results = DataSvc.Update(dto);
            if (results.IsError)
            {
                return results;
            }

            return new Ok(ActiveQueueId);
        }

        public IResult QueueGenericEmail(GenericEmailDocumentDto data, bool isTestMode)
        {
            if (!IsQueueInitialized)
            {
                return new AppError("Unable to queue document. The email queue has not been created yet.");
            }

            // Generic messages carry To, Cc and Bcc lists but no record id or name.
            var dto = new EmailQueueMsgDto
            {
                QueueId = ActiveQueueId,
                ToAddressList = data.ToAddressList,
                CcAddressList = data.CcAddressList,
                BccAddressList = data.BccAddressList,
                Message = data.Document
            };

            var results = DataSvc.Update(dto);
            if (results.IsError)
            {
                return results;
            }

            return new Ok(ActiveQueueId);
        }

        public void Reset()
        {
            // Deletes the saved queue record and clears the active state; nothing happens when no
            // queue is active.
            if (ActiveQueue != null)
            {
                DataSvc.Delete(ActiveQueue);
                ActiveQueue = null;
                _processedContentFiles = new Dictionary<string, string>();
            }
        }

        public IResult GetAttachmentListFromAttachmentString(string attachmentList)
        {
            var list = new BindingList<EmailAttachmentDto>();

            if (attachmentList != null && attachmentList.Any())
            {
                // The string has the form GetAttachmentStringFromList produces: entries are split
                // on ^, and each entry is path|contentId. For example, C:\a.pdf|id1^C:\b.pdf|id2
                // gives two entries.
                var cleanList = attachmentList.Split('^');

                foreach (var item in cleanList)
                {
                    // Only the path part of each entry is used, and a new content id is made, so
                    // ids in the string are not carried over.
                    var dtoResult = CreateAttachmentDtoFromName(item);

                    if (dtoResult.IsOk)
                    {
                        list.Add(dtoResult.OkReturnValue as EmailAttachmentDto);
                    }
                    else if (dtoResult.IsCancel)
                    {
                        // A missing file raises a warning notification and its entry is skipped;
                        // any other non-Ok result ends parsing and is returned.
                        var msg = dtoResult.Message;
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = "Expected attachment file does not exist.";
                        }
                        Messenger.Default.Send(new NotificationWarningMessage(msg));
                    }
                    else
                    {
                        return dtoResult;
                    }
                }
            }

            return new Ok(list);
        }

        public string GetAttachmentStringFromList(BindingList<EmailAttachmentDto> attachmentList)
        {
            if (attachmentList == null || !attachmentList.Any())
            {
                return string.Empty;
            }

            var list = new List<string>();
            foreach (var a in attachmentList)
            {
                // Each attachment becomes path|contentId, and the entries are joined with ^.
                list.Add(a.FileName + "|" + a.AttachmentContentId);
            }

            return string.Join("^", list);
        }

        public IResult CreateAttachmentDtoFromName(string attachmentName)
        {
            // The text before the first | is the file path; a missing file returns Cancel, so
            // callers can skip it instead of failing.
            var splitString = attachmentName.Split('|');
            if (splitString.Length > 0)
            {
                var path = splitString[0];
                if (!File.Exists(path))
                {
                    return new Cancel("Expected email attachment file " + path + " does not exist.");
                }

                var dto = new EmailAttachmentDto
                {
                    FileName = path,
                    AttachmentContentId = CreateAttachmentContentId(path)
                };

                return new Ok(dto);
            }

            return new Cancel("Attachment is not valid.");
        }

        public string CreateAttachmentContentId(string attachmentPath)
        {
            // Each call returns a fresh GUID string, so two calls for the same path give different
            // ids.
            return Guid.NewGuid().ToString();
        }

        public List<EmailRecipientDto> CleanRecipientList(List<EmailRecipientDto> list)
        {
            var cleaned = new List<EmailRecipientDto>();

            foreach (var item in list)
            {
                var address = item.ToAddress;
                // Cleaning turns comma, pipe and colon separators into semicolons, so one entry
                // may hold several addresses.
                address = CleanDelimiters(address);
                
                if (string.IsNullOrEmpty(address))
                {
                    continue;
                }

                // check if there are multiple addresses
                if (address.Contains(";"))
                {
                    // Each split address becomes its own recipient that copies RecordId and ToName
                    // and is flagged invalid rather than dropped. Empty pieces from leading or
                    // trailing semicolons are skipped.
                    var cleanedItems = address.Split(';').ToList();

                    foreach (var addr in cleanedItems.Where(p => !string.IsNullOrEmpty(p)))
                    {
                        var valid = IsAddressValid(addr);
                        cleaned.Add(new EmailRecipientDto
                        {
                            RecordId = item.RecordId,
                            ToAddress = addr,
                            ToName = item.ToName,
                            IsError = !valid
                        });
                    }

                    continue;
                }

                if (!string.IsNullOrEmpty(address))
                {
                    // A single address reuses the original recipient object, with IsError set from
                    // the cleaned address.
                    var valid = IsAddressValid(address);
                    item.IsError = !valid;
                    cleaned.Add(item);
                }
            }

            return cleaned;
        }

        public bool IsAddressValid(string emailAddress)
        {
            return RegExHelpers.IsValidEmail(emailAddress);
        }

        public void SendQueuedMail(int queueId = 0)
        {
            // The email cancellation token source is requested before the send service is called,
            // and its return value is not kept here.
            CancelTokenSvc.GetEmailCancellationTokenSource();
            SendMailSvc.SendQueuedMail(queueId);
        }

        /// <summary>
        /// The queue handed to the send service is no longer the active one, so the next mail's
        /// Reset starts a new queue and leaves this one in the queue list.
        /// </summary>
        public void SendActiveQueueMail()
        {
            // The id is read before ActiveQueue is cleared, since clearing it makes ActiveQueueId
            // zero.
            SendQueuedMail(ActiveQueueId);
            ActiveQueue = null;
            _processedContentFiles = new Dictionary<string, string>();
        }

        private static string CleanDelimiters(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }

            address = address.Trim();
            address = address.Replace(" ", string.Empty);

            address = address.Replace(',', ';');
            address = address.Replace('|', ';');
            address = address.Replace(':', ';');

            // One Replace pass turns ;;; into ;; because matches do not overlap, so the loop
            // repeats until no double semicolon is left.
            while(address.Contains(";;"))
            {
                address = address.Replace(";;", ";");
            }

            return address;
        }

        private IResult AddAttachmentsToQueue(IEnumerable<EmailAttachmentDto> attachmentList)
        {
            if (!IsQueueInitialized)
            {
                return new AppError("Unable to add attachments. The email queue has not been created yet.");
            }

            // Stops at the first failed save and returns it; attachments saved before it stay
            // saved.
            foreach (var dto in attachmentList)
            {
                // make sure email queue id is set in dto
                dto.EmailQueueId = ActiveQueueId;

                var results = DataSvc.Update(dto);
                if (results.IsError)
                {
                    return results;
                }
            }

            return new Ok();
        }

        private static string ConvertFileNameForSearch(string fileName)
        {
            // Backslashes become forward slashes to match the file URL form used in the document.
            var val = fileName.Replace("\\", "/");
            return val;
        }
    }
}

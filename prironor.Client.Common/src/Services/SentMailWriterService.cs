/*
 * Records a sent email through the data service. It writes one sent-mail row, then one row per
 * attachment, then one log row per recipient. Attachment and recipient rows take SentMailId from
 * sentMailDto after its Update, so they use whatever id that call leaves on it. Each write's
 * result is checked, and the first error is returned at once, leaving rows written so far in
 * place. Recipients flagged IsError are never logged.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Enum;

namespace prironor.Client.Common.Services
{
    [Export(typeof(ISentMailWriterService))]
    public class SentMailWriterService : MtServiceBase, ISentMailWriterService
    {
        #region private fields

        /// <summary>
        /// Set at the start of each WriteSentMail and read by SaveRecipients for the workspace
        /// type, so it always reflects the most recent call.
        /// </summary>
        private IEmailContainer _emailContainer;

        #endregion
        #region constructor

        [ImportingConstructor]
        public SentMailWriterService(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }

        #endregion
        #region private properties

        private IDataService DataSvc { get; }

        #endregion

        #region interface implementation

        public IResult WriteSentMail(IEmailContainer emailContainer, string messageText, string subject, int priorityId, int profileId)
        {
            _emailContainer = emailContainer;

            var sentMailDto = new SentMailDto
            {
                WorkspaceTypeId = (int)_emailContainer.WorkspaceType,
                Message = messageText,
                Subject = subject,
                PriorityId = priorityId,
                EmailTypeId = _emailContainer.EmailType.EmailTypeId,
                ProfileId = profileId,
                SentByUserId = DataSvc.CurrentUserId,
                SentDate = DateTime.Now
            };

            var result = DataSvc.Update<SentMailDto>(sentMailDto);
            if (result.IsError)
                return result;

            foreach (var email in _emailContainer.AttachmentList)
            {
                // Stores only the content id and file name, not the file bytes.
                var attachment = new SentMailAttachmentDto
                {
                    AttachmentContentId = email.AttachmentContentId,
                    SentEmailId = sentMailDto.SentMailId,
                    AttachmentName = email.FileName
                };

                result = DataSvc.Update<SentMailAttachmentDto>(attachment);
                if (result.IsError)
                    return result;
            }

            // Personalized mail logs only RecipientList. Otherwise To, Cc and Bcc are saved in
            // that order, so an address on two of those lists gets two log rows.
            if (_emailContainer.EmailType.IsPersonalized)
            {
                result = SaveRecipients(sentMailDto.SentMailId, _emailContainer.RecipientList.Where(p => !p.IsError));

                if (result.IsError)
                    return result;
            }
            else
            {
                result = SaveRecipients(sentMailDto.SentMailId, _emailContainer.ToList.Where(p => !p.IsError));

                if (result.IsError)
                    return result;

                result = SaveRecipients(sentMailDto.SentMailId, _emailContainer.CcList.Where(p => !p.IsError));

                if (result.IsError)
                    return result;

                result = SaveRecipients(sentMailDto.SentMailId, _emailContainer.BccList.Where(p => !p.IsError));

                if (result.IsError)
                    return result;
            }

            return new Ok();
        }

        private IResult SaveRecipients(int sentMailId, System.Collections.Generic.IEnumerable<EmailRecipientDto> list)
        {
            // A null sequence counts as nothing to save.
            if (list == null)
                return new Ok();

            foreach (var recipient in list)
            {
                var emailLogDto = new EmailLogDto()
                {
                    SentEmailId = sentMailId,
                    WorkspaceTypeId = (int)_emailContainer.WorkspaceType,
                    RecordId = recipient.RecordId,
                    EmailFlagId = recipient.EmailFlagId,
                    SentAddr = recipient.ToAddress,
                    SentName = recipient.ToName
                };

                // Stops at the first failing recipient; rows already written for this and earlier
                // lists remain.
                var result = DataSvc.Update<EmailLogDto>(emailLogDto);

                if (result.IsError)
                    return result;
            }

            return new Ok();
        }

        #endregion
    }
}

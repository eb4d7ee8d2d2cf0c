/*
 * Holds the recipients, attachments and email preferences for composing an email from a workspace.
 * The constructor loads the format and preview preferences, writing "HTML" and "Y" back when
 * either is empty. Callers may register address and attachment validators. ValidateBeforeSending
 * runs those validators and then the email queue check in that order, returning false at the first
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Helpers
{
    public class EmailContainer : IEmailContainer
    {
        /// <summary>
        /// Null until set; ValidateBeforeSending skips a validator that was never registered.
        /// </summary>
        private Func<bool> _validateAddressData;
        private Func<bool> _validateAttachmentData;

        public EmailContainer(List<EmailRecipientDto> recipientList, WorkspaceTypeEnum workspaceType,
            IDataService dataSvc, IExceptionService exceptionSvc)
        {
            RecipientList = recipientList;
            WorkspaceType = workspaceType; 
            DataSvc = dataSvc;
            ExceptionSvc = exceptionSvc;
            GetPreferences();
        }
        private IDataService DataSvc { get; }
        private IExceptionService ExceptionSvc { get; }

        public BindingList<EmailAttachmentDto> AttachmentList { get; set; } = new BindingList<EmailAttachmentDto>();
        /// <summary>
        /// True only when the stored value is exactly "HTML" (case-sensitive comparison); a null
        /// preference gives false.
        /// </summary>
        public bool IsUseHtmlMode => EmailFormatPref?.PreferenceValue == "HTML";
        public UserPreferenceDto EmailFormatPref { get; private set; }
        public UserPreferenceDto EmailPreviewPref { get; private set; }

        public WorkspaceTypeEnum WorkspaceType { get; }
        public EmailTypeDto EmailType { get; set; }
        public List<EmailRecipientDto> RecipientList { get; set; }
        public List<EmailRecipientDto> ToList { get; set; }
        public List<EmailRecipientDto> CcList { get; set; }
        public List<EmailRecipientDto> BccList { get; set; }

        public void SetAddressValidationMethod(Func<bool> method)
        {
            _validateAddressData = method;
        }

        public void SetAttachmentValidationMethod(Func<bool> method)
        {
            _validateAttachmentData = method;
        }

        public bool ValidateBeforeSending()
        {
            if (_validateAddressData != null)
            {
                var validAddresses = _validateAddressData.Invoke();
                if(!validAddresses) return false;
            }

            if (_validateAttachmentData != null)
            {
                var validAttachments = _validateAttachmentData.Invoke();
                if (!validAttachments) return false;
            }

            // Only IsError is checked; an error is reported through the exception service and
            // blocks sending.
            var isEmailQueueAvailable = DataSvc.Command(new GetEmailQueueBusyCommand());
            if (isEmailQueueAvailable.IsError)
            {
                ExceptionSvc.HandleErrorResult(isEmailQueueAvailable);
                return false;
            }

            return true;
        }

        private void GetPreferences()
        {
            EmailFormatPref = DataSvc.GetPreference(Preference.EmailFormatType);
            // An empty preference is defaulted and saved. If the save fails, the error is reported
            // but the in-memory value keeps the default.
            if (string.IsNullOrEmpty(EmailFormatPref.PreferenceValue))
            {
                EmailFormatPref.PreferenceValue = @"HTML";
                var result = DataSvc.SetPreference(EmailFormatPref);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }

            EmailPreviewPref = DataSvc.GetPreference(Preference.ShowEmailPreviewDialog);
            if (string.IsNullOrEmpty(EmailPreviewPref.PreferenceValue))
            {
                EmailPreviewPref.PreferenceValue = "Y";
                var result = DataSvc.SetPreference(EmailPreviewPref);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }
        }
    }
}

/*
 * Backs the email compose page: it holds the message being edited and the chosen format, priority
 * and sending profile, and moves message content between the database, HTML files, sent-mail
 * records and the shared text control. OnInitialize must run first, because SetupLists fills the
 * format, priority and profile lists and makes the first selections that the send, save and
 * sent-mail methods read. Loading paths put content into the text control, then set ActiveMessage,
 * Subject, attachments and format. Both send paths reset the email service queue, append the
 * profile signature and hand each output document to QueueEmail, which sets up the queue once and
 * then queues every document.
 */
using prironor.Client.Common.Services;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using prironor.Shared.Messages;


namespace prironor.Client.Common.ViewModels.Email
{
    /// <summary>
    /// Many members read SelectedEmailFormat, SelectedEmailProfile and SelectedEmailPriority
    /// without null checks, so those selections must be set before saving or sending.
    /// </summary>
    public class EmailMessagePageViewModel : MtViewModelBase
    {
        private readonly ITextControl _textControl;
        private readonly IEmailService _emailSvc;
        private readonly IEmailContainer _emailContainer;
        private readonly ISentMailWriterService _sentMailWriterSvc;

        private EmailSavedMessageDto _activeMessage;

        private bool _isTestMode;
        private string _subject;
        private BindingList<EmailFormatDto> _emailFormats;
        private EmailFormatDto _selectedEmailFormat;
        private BindingList<EmailPriorityDto> _emailPriorities;
        private EmailPriorityDto _selectedEmailPriority;

        private BindingList<EmailProfileDto> _emailProfiles;
        private EmailProfileDto _selectedEmailProfile;
        /// <summary>
        /// Cached whenever the profile selection changes; both send methods append it to the
        /// document before output.
        /// </summary>
        private EmailSignatureDto _selectedEmailProfileSignature;

        private bool _isPreview;

        /// <summary>
        /// Stored by the send methods so that progress reporting reaches the caller's UI.
        /// </summary>
        private Action<int, int, bool> _updateProgressBarAction;


        public EmailMessagePageViewModel(VmServicePkg svcPkg, IEmailContainer emailContainer, IEmailService emailService, ISentMailWriterService sentMailWriterService, ITextControl textControl) : base(svcPkg)
        {
            _emailContainer = emailContainer;
            _emailSvc = emailService;
            _textControl = textControl;
            _sentMailWriterSvc = sentMailWriterService;
        }


        public EmailSavedMessageDto ActiveMessage
        {
            get => _activeMessage;
            set => SetValue(ref _activeMessage, value);
        }

        public bool IsTestMode { get => _isTestMode; set => SetValue(ref _isTestMode, value); }
        public string Subject { get => _subject; set => SetValue(ref _subject, value); }
        public BindingList<EmailFormatDto> EmailFormats { get => _emailFormats; set => SetValue(ref _emailFormats, value); }
        public EmailFormatDto SelectedEmailFormat
        {
            get => _selectedEmailFormat;
            set
            {
                // SetValue returns false when the value is unchanged, so reselecting the same
                // format neither touches the text control nor rewrites the preference.
                if (!SetValue(ref _selectedEmailFormat, value)) { return; }

                // ActiveMessage must exist here; a format selected while ActiveMessage is null
                // fails on this line.
                ActiveMessage.IsHtml = SelectedEmailFormat.IsHtml;
                _textControl.SetEmailFormat(ActiveMessage.IsHtml);

                // Every real format change is saved as the user's preference, so the next page
                // opens in the same format.
                _emailContainer.EmailFormatPref.PreferenceValue = SelectedEmailFormat.FormatPreferenceValue;
                var result = DataSvc.SetPreference(_emailContainer.EmailFormatPref);

                if (!result.IsError) { return; }

                ExceptionSvc.HandleErrorResult(result);
            }
        }
        public BindingList<EmailPriorityDto> EmailPriorities { get => _emailPriorities; set => SetValue(ref _emailPriorities, value); }
        public EmailPriorityDto SelectedEmailPriority { get => _selectedEmailPriority; set => SetValue(ref _selectedEmailPriority, value); }
        public BindingList<EmailProfileDto> EmailProfiles { get => _emailProfiles; set => SetValue(ref _emailProfiles, value); }
        public EmailProfileDto SelectedEmailProfile
        {
            get => _selectedEmailProfile;
            set
            {
                // The SetValue result is not checked, so choosing the same profile again still
                // reloads its signature.
                SetValue(ref _selectedEmailProfile, value);

                _selectedEmailProfileSignature = null;

                if (SelectedEmailProfile != null)
                {
                    // The signature is looked up by the profile id and waited on synchronously
                    // through Result, so the setter blocks until the data service answers.
                    var getSignatureTask = DataSvc.GetAsync<EmailSignatureDto>(SelectedEmailProfile.EmailProfileId);

                    _selectedEmailProfileSignature = getSignatureTask.Result;
                }
            }
        }
        public bool IsPreview { get => _isPreview; set => SetValue(ref _isPreview, value); }

        public event EventHandler OnNoProfilesAvailable;



        protected override IResult OnInitialize(params object[] args)
        {
            // Created before SetupLists because that method sets SelectedEmailFormat, whose setter
            // writes ActiveMessage.IsHtml.
            ActiveMessage = new EmailSavedMessageDto();

            var initResult = SetupLists();

            if (initResult.IsError) { return initResult; }

            // Overrides the IsHtml value written by the format setter with the container's HTML
            // mode setting.
            ActiveMessage.IsHtml = _emailContainer.IsUseHtmlMode;
            ActiveMessage.IsAnsi = false;

            return new Ok();
        }


        public void LoadMessage(EmailSavedMessageDto messageDto)
        {
            // If null, clear the active message.
            if (messageDto == null)
            {
                ActiveMessage = null;
                return;
            }
            // Load an external file, if desired
            if (!string.IsNullOrEmpty(messageDto.ExternalHtmlFile))
            {
                // If the text control cannot open the file, the method returns and ActiveMessage
                // and Subject keep their old values.
                if (!_textControl.LoadMessageFromHtmlFile(messageDto.ExternalHtmlFile)) { return; }

                // The file's content is stored as document bytes and the DTO becomes an ordinary
                // HTML message, so later code treats it like a saved one; clearing
                // ExternalHtmlFile stops the file from being read again.
                var newMessage = _textControl.GetDocumentBytes();
                messageDto.BlobData = newMessage;
                messageDto.Subject = "(No Subject)";
                messageDto.ExternalHtmlFile = null;
                messageDto.IsAnsi = false;
                messageDto.IsHtml = true;
            }
            else
            {
                // A message without data gets it from the database.
                if (messageDto.BlobData == null)
                {
                    var command = new GetSavedEmailDataCommand(messageDto);     //This gets the byte[]
                    var blobResult = DataSvc.Command(command);

                    if (blobResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(blobResult);
                        return;
                    }

                    // The command returns a new DTO that carries the blob, and it replaces the
                    // argument for the rest of the method.
                    messageDto = (EmailSavedMessageDto)blobResult.OkReturnValue;  //Output blob
                    if (messageDto == null) { return; }
                }

                if (!_textControl.LoadMessageByteArray(messageDto.BlobData, messageDto.IsAnsi)) { return; }

                // ANSI messages can contain placeholders in an older form; they are matched
                // against the workspace's public document fields, and a notification goes out only
                // when at least one was converted.
                if (messageDto.IsAnsi)
                {
                    var publicFields = DataSvc.GetCollection<DocumentFieldDto>((int)_emailContainer.WorkspaceType, (int)(DocumentFieldTypeEnum.Public));
                    var fixCount = _textControl.FixLegacyPlaceholders(publicFields);

                    if (fixCount > 0)
                    {
                        Messenger.Default.Send(
                            new NotificationLegacyFieldsConvertedMessage(DocumentFieldTypeEnum.Public, fixCount));
                    }
                }
            }

            ActiveMessage = messageDto;

            //Update the Container Attachment List
            SetEmailContainerAttachmentList(messageDto.AttachmentList);

            Subject = messageDto.Subject;

            //Set the Format
            SelectedEmailFormat = EmailFormats.FirstOrDefault(p => p.IsHtml.Equals(messageDto.IsHtml));
        }


        public void ReloadSentMailMessage(int emailId)
        {
            var message = DataSvc.Get<SentMailReloadDto>(emailId);
            if (message == null) { return; }

            // The HTML test is an ordinal, case-sensitive search for "<html" in the stored body.
            var isHtml = message.Message.Contains("<html");
            var result = _textControl.LoadMessageFromString(message.Message, isHtml);

            if (!result) { return; }

            // The DTO gets no id or blob, so a later SaveMessage treats it as a new record unless
            // the description given matches.
            ActiveMessage = new EmailSavedMessageDto
            {
                IsAnsi = false,
                IsHtml = isHtml,
                Subject = message.Subject
            };

            Subject = message.Subject;
            // Falls back to the list's default record when the stored priority id cannot be used.
            SelectedEmailPriority = DropDownSvc.GetSystemListRecordOrDefault(message.PriorityId, EmailPriorities);
            SetEmailContainerAttachmentList(message.AttachmentList);
        }


        public bool SaveMessage(string description, byte[] blobData)
        {
            // A different description, compared without case, creates a new record by clearing the
            // id and the database link; for example "Newsletter" against "newsletter" counts as
            // the same message and asks before overwriting. A null existing description is
            // compared as "-X".
            if (!(ActiveMessage.MessageDescription ?? "-X").Equals(description, StringComparison.OrdinalIgnoreCase))
            {
                ActiveMessage.BdataEmailId = 0;
                ActiveMessage.IsLinkedToDatabase = false;
            }
            else
            {
                var isOk = InputSvc.OverwriteRecord("Email");

                // Declining the overwrite prompt leaves ActiveMessage unchanged and returns false.
                if (isOk == false) { return false; }
            }

            ActiveMessage.MessageDescription = description;
            ActiveMessage.BlobData = blobData;
            ActiveMessage.IsAnsi = false;
            ActiveMessage.Subject = Subject;
            // The container's attachment list is stored as a single string, which
            // SetEmailContainerAttachmentList parses again on load.
            ActiveMessage.AttachmentList = _emailSvc.GetAttachmentStringFromList(_emailContainer.AttachmentList);

            var result = DataSvc.Update(ActiveMessage);

            if (!result.IsError) { return true; }

            ExceptionSvc.HandleErrorResult(result);

            return false;
        }


        #region Send Email Methods

        public IResult SendGenericEmail(Action<int, int, bool> updateProgressBarAction)
        {
            _updateProgressBarAction = updateProgressBarAction;
            // Resetting empties the queue so that QueueEmail sets it up again with the current
            // profile, priority, format and subject.
            _emailSvc.Reset();
            SetEmailOutputFormat();
            // The signature is added to the text control's document itself, so it appears in
            // GetDocument and GetDocumentText below.
            _textControl.AppendEmailSignature(_selectedEmailProfileSignature);

            // Addresses are joined with semicolons; an empty list gives an empty string.
            var toList = string.Join(";", _emailContainer.ToList.Select(p => p.ToAddress));
            var ccList = string.Join(";", _emailContainer.CcList.Select(p => p.ToAddress));
            var bccList = string.Join(";", _emailContainer.BccList.Select(p => p.ToAddress));

            var data = new GenericEmailDocumentDto
            {
                Document = _textControl.GetDocument(),
                ToAddressList = toList,
                CcAddressList = ccList,
                BccAddressList = bccList
            };

            var queueResult = QueueEmail(data);
            if (queueResult.IsError) { return queueResult; }

            return new Ok();
        }


        public async Task<IResult> SendPersonalizedEmailAsync(Action<int, int, bool> updateProgressBarAction)
        {
            _updateProgressBarAction = updateProgressBarAction;

            _emailSvc.Reset();

            SetEmailOutputFormat();

            _textControl.AppendEmailSignature(_selectedEmailProfileSignature);

            // The blank-line preference is applied to the text control before merging, so it
            // affects every generated document.
            var removeBlankLines = DataSvc.GetPreference(Preference.RemoveBlankLinesEmail).BoolValueDisplay;
            _textControl.SetRemoveBlankLines(removeBlankLines);

            // QueueEmail is passed as the callback that receives each merged document; the
            // recipient list is copied into a new list for the merge.
            var inputData = new TextControlServicePackageDto(_textControl, TextControlMode.DefaultSingleDocument, _emailContainer.WorkspaceType, MergeTypeEnum.MergeRecordsAndCombine, QueueEmail)
            {
                RecipientList = new List<IQuickSearchResultDto>(_emailContainer.RecipientList)
            };

            var tcSvc = MefService.GetExportedValue<TextControlDocumentService>();
            tcSvc.Initialize(inputData, IsTestMode);
            // Progress and preview settings go to the merge service, which calls QueueEmail once
            // for each output document.
            var queueResult = await tcSvc.GeneratePersonalizedDocumentAsync(_updateProgressBarAction, IsPreview);

            if (queueResult.IsError) { return queueResult; }

            return new Ok();
        }

        #endregion Merge Methods

        public IResult RefreshProfiles(IEnumerable<EmailProfileDto> newList = null)
        {
            // The current id is kept so the same profile can be selected again after the list is
            // replaced.
            var currentProfileId = SelectedEmailProfile?.EmailProfileId;

            if (newList != null)
            {
                EmailProfiles = new BindingList<EmailProfileDto>(newList.ToList());
            }
            else
            {
                try
                {
                    EmailProfiles = DataSvc.GetCollection<EmailProfileDto>(DataSvc.CurrentUserId);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
            }

            RaisePropertyChanged(nameof(EmailProfiles));

            // An empty list raises OnNoProfilesAvailable and leaves the selection as it was; when
            // no profile matches the id and none is default, the selection becomes null.
            if (!EmailProfiles.Any())
            {
                OnNoProfilesAvailable?.Invoke(this, null);
            }
            else if (currentProfileId != null)
            {
                // If the previous profile was removed, this falls back to the default profile.
                SelectedEmailProfile = EmailProfiles.FirstOrDefault(p => p.EmailProfileId == currentProfileId) ?? EmailProfiles.FirstOrDefault(p => p.IsDefault);
            }
            else
            {
                SelectedEmailProfile = EmailProfiles.FirstOrDefault(p => p.IsDefault);
            }

            return new Ok();
        }


        public IResult WriteSentMail()
        {
            // When the selected profile is not set to keep sent mail, nothing is written and Ok is
            // returned.
            if (SelectedEmailProfile.IsSaveSentMail == false) { return new Ok(); }

            // The body text is taken in the container's HTML mode, not from SelectedEmailFormat.
            var rawEmail = _textControl.GetDocumentText(_emailContainer.IsUseHtmlMode);

            return _sentMailWriterSvc.WriteSentMail(
                _emailContainer,
                rawEmail,
                Subject,
                SelectedEmailPriority.PriorityId,
                SelectedEmailProfile.EmailProfileId);
        }


        public void BeginSendingEmail()
        {
            // Only sends what QueueEmail has already put into the service's active queue.
            _emailSvc.SendActiveQueueMail();
        }


        public void EraseQueue()
        {
            _emailSvc.Reset();
        }


        #region Setup Methods & Methods

        private IResult SetupLists()
        {
            try
            {
                // Either lookup failing returns a DbError before any selection is made, and
                // profiles are not loaded.
                EmailFormats = DataSvc.GetCollection<EmailFormatDto>();
                EmailPriorities = DataSvc.GetCollection<EmailPriorityDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Picks the first format whose IsHtml matches the container mode; the format setter
            // then updates the text control and the saved preference.
            SelectedEmailFormat = EmailFormats.FirstOrDefault(p => p.IsHtml.Equals(_emailContainer.IsUseHtmlMode));
            SelectedEmailPriority = DropDownSvc.GetSystemListDefault(EmailPriorities);

            var profilesResult = RefreshProfiles();
            if (profilesResult.IsError) { return profilesResult; }

            return new Ok();
        }


        private IResult QueueEmail(ITextControlOutputDocumentDto data)
        {
            IResult queueResult;

            // The queue is set up only on the first call after a reset, so during a merge the
            // subject, profile, attachments and raw text come from the first document and later
            // documents only add queued emails.
            if (!_emailSvc.IsQueueInitialized)
            {
                var bodyAsHtml = SelectedEmailFormat.EmailFormatId == 2;
                var rawMessage = _textControl.GetDocumentText(bodyAsHtml); // This stays same for merge.

                var setupQueueInputDto = new EmailQueueSetupDto
                {
                    ProfileId = SelectedEmailProfile.EmailProfileId,
                    PriorityId = SelectedEmailPriority.PriorityId,
                    FormatId = SelectedEmailFormat.EmailFormatId,
                    Subject = Subject,
                    RawMessage = rawMessage,
                    IsPersonalized = _emailContainer.EmailType.IsPersonalized,
                    AttachmentList = _emailContainer.AttachmentList,
                    WorkspaceTypeId = (int)_emailContainer.WorkspaceType
                };

                queueResult = _emailSvc.SetupQueue(setupQueueInputDto);
                // Any result that is not exactly Ok stops queuing, not only results flagged as
                // errors.
                if (!(queueResult is Ok)) { return queueResult; }
            }


            // Add (inline) attachments, if any images are used in the document.  They must be specified in order to be sent as attachment.
            var inlineAttachments = _textControl.FileReferences;
            // Images referenced by the document are turned into attachments on the data DTO before
            // it is queued.
            if (inlineAttachments != null && inlineAttachments.Any())
            {
                queueResult = _emailSvc.ConvertImageReferencesToAttachments(data, inlineAttachments);
                if (queueResult.IsError) { return queueResult; }
            }


            queueResult = new Ok();
            // Cast and determine personal / generic, then send email.
            var mergedCastResult = data as MergedTextControlDocumentDto;

            // The DTO's runtime type chooses the path: merged documents go to the personalized
            // queue and generic documents to the generic queue, and any other type returns Ok
            // without queuing anything.
            if (mergedCastResult != null)
            {
                queueResult = _emailSvc.QueuePersonalizedEmail(mergedCastResult, IsTestMode);
            }
            else
            {
                var genericCastResult = data as GenericEmailDocumentDto;

                if (genericCastResult != null)
                {
                    queueResult = _emailSvc.QueueGenericEmail(genericCastResult, IsTestMode);
                }
            }


            return queueResult;
        }


        private void SetEmailContainerAttachmentList(string attachmentList)
        {
            var result = _emailSvc.GetAttachmentListFromAttachmentString(attachmentList);

            // If the string cannot be parsed, the container keeps its previous attachment list and
            // no message is sent.
            if (result.IsError) { return; }

            var outList = (BindingList<EmailAttachmentDto>)result.OkReturnValue;

            _emailContainer.AttachmentList = outList;

            // Other view models listening on the messenger learn of the new list.
            Messenger.Default.Send(new EmailAttachmentListChangedMessage(outList));
        }


        private void SetEmailOutputFormat()
        {
            var isHtml = SelectedEmailFormat.IsHtml ? DocumentFormat.HtmlFomatted : DocumentFormat.PlainText;
            _textControl.SetOutputFormat(isHtml);
        }

        #endregion Setup Methods
    }
}

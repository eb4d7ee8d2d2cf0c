/*
 * Shows the details of one sent email selected in a parent list, read-only. Each time the edited
 * record changes, it clears the view, loads that email's attachments and recipients, shows the
 * recipient count and marks the record clean. The full message body is loaded only on request
 * through LoadMessageText, and HTML bodies are converted to plain text first.
 */
using prironor.DataAccess.DataCommands.Procs;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;


namespace prironor.Client.Common.ViewModels.Email
{
    public class SentMailChildViewModel : MtListMaintChildViewModel<SentMailListDto>
    {
        private BindingList<SentMailAttachmentDto> _attachmentList;
        private BindingList<SentMailRecipientDto> _recipientList;
        private string _recipientText;
        private bool _isLoadMessageButtonVisible;
        private HtmlToTextHelper _htmlHelper;



        public SentMailChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }


        public BindingList<SentMailAttachmentDto> AttachmentList {get => _attachmentList;  set => SetValue(ref _attachmentList, value); }
        public BindingList<SentMailRecipientDto> RecipientList { get => _recipientList; set => SetValue(ref _recipientList, value); }
        public string RecipientText { get => _recipientText; set => SetValue(ref _recipientText, value); }
        public bool IsLoadMessageButtonVisible { get => _isLoadMessageButtonVisible; set => SetValue(ref _isLoadMessageButtonVisible, value); }


        protected override IResult OnInitialize(params object[] args)
        {
            // Hooks the record change event so every new selection reloads lists, count and button
            // state.
            OnRecordToEditChanged += (s, e) => RecordToEditChanged();

            return new Ok();
        }

        /// <summary>
        /// Returns true without writing anything, as sent mail is only viewed here.
        /// </summary>
        public override bool SaveChanges()
        {
            return true;
        }


        public void LoadMessageText()
        {
            // The button is hidden first, so it stays hidden even when no body can be loaded.
            IsLoadMessageButtonVisible = false;

            if (RecordToEdit == null) { return; }

            if (RecordToEdit.IsFullMessageAvailable)
            {
                using (new CursorWait())
                { 
                    var exResult = DataSvc.Command(new GetSentMailMessageBodyCommand(RecordToEdit.SentEmailId));

                    if (exResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(exResult);
                        return;
                    }

                    var message = exResult.OkReturnValue.ToString();

                    // Any body containing "HTML" in any letter case is converted to plain text;
                    // the helper is created once and reused.
                    if (message.ToUpperInvariant().Contains("HTML"))
                    {
                        if (_htmlHelper == null)
                        {
                            _htmlHelper = new HtmlToTextHelper();
                        }
                        message = _htmlHelper.Convert(message);
                    }

                    RecordToEdit.Message = message;
                }

                // Marking the record clean after filling Message keeps the loaded body from
                // counting as an unsaved edit.
                RecordToEdit.SetClean();
            }
        }

        protected override void Reset()
        {
            IsLoadMessageButtonVisible = false;
            AttachmentList?.Clear();
            RecipientList?.Clear();
            // Shows a count of zero while nothing is loaded.
            RecipientText = $"Recipients: 0";
        }
        

        protected override IResult SetupLists()
        {
            try
            {
                AttachmentList = DataSvc.GetCollection<SentMailAttachmentDto>(RecordToEdit.SentEmailId);
                // Recipients are fetched asynchronously but waited on through Result, so this
                // blocks; a failure in either lookup sets the count to zero and returns DbError.
                RecipientList = DataSvc.GetCollectionAsync<SentMailRecipientDto>(RecordToEdit.SentEmailId).Result;
            }
            catch (Exception ex)
            {
                SetRecipientCount(0);
                return new DbError(ex);
            }

            return new Ok();
        }


        private void RecordToEditChanged()
        {
            // The old lists and count are cleared before the new record's data loads, so nothing
            // from the previous email remains.
            Reset();

            if (RecordToEdit == null)
            {
                IsLoadMessageButtonVisible = false;
                return;
            }

            SetupLists();
            // The count comes from the record's own RecipientCount, not from the loaded recipient
            // list.
            SetRecipientCount(RecordToEdit.RecipientCount);
            IsLoadMessageButtonVisible = true;

            //Simulate a database record to avoid SaveChanges().
            RecordToEdit?.SetClean();
        }


        private void SetRecipientCount(long count)
        {
            RecipientText = $"Recipients: {count}";
        }
    }
}

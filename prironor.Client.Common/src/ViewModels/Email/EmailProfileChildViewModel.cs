/*
 * Drives the detail pane for one email profile in a list-maintenance screen. It loads the email
 * log types, keeps the selected log type in step with the record's LogTypeId, and raises change
 * notices for the SMTP-test and dirty flags when the record's fields change. Each time the list's
 * current record changes, the view model rehooks its PropertyChanged handler, reselects the log
 * type and marks the record clean. Once this profile is made default, saving clears the default
 * flag on another profile and then leaves edit mode.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Email
{
    public class EmailProfileChildViewModel : MtListMaintChildViewModel<EmailProfileDto>
    {
        private readonly ISendMailService _sendMailSvc;
        private BindingList<EmailLogTypeDto> _emailLogTypes;
        private EmailLogTypeDto _selectedEmailLogType;

        public EmailProfileChildViewModel(VmServicePkg svcPkg, ISendMailService sendMailSvc) : base(svcPkg)
        {
            _sendMailSvc = sendMailSvc;
        }

        /// <summary>
        /// True when either the profile fields or its signature carry unsaved changes;
        /// RecordToEdit_PropertyChanged raises its change notice.
        /// </summary>
        public bool IsAnyDirty => this.RecordToEdit != null
                                  && (this.RecordToEdit.IsDirty || this.RecordToEdit.IsSignatureDirty);

        public BindingList<EmailLogTypeDto> EmailLogTypes
        {
            get => _emailLogTypes;
            set => SetValue(ref _emailLogTypes, value);
        }

        public EmailLogTypeDto SelectedEmailLogType
        {
            get => _selectedEmailLogType;
            set
            {
                // SetValue returns false when the value did not change, so an unchanged selection
                // never rewrites LogTypeId.
                if (!SetValue(ref _selectedEmailLogType, value))
                {
                    return;
                }

                if (value != null && this.RecordToEdit is not null)
                {
                    this.RecordToEdit.LogTypeId = this.SelectedEmailLogType.LogTypeId;
                }
            }
        }

        /// <summary>
        /// A test needs a server, a user name, a password and a positive port. With no record, the
        /// comparison on a null int is false, so the flag is false; a port of 0 also gives false.
        /// </summary>
        public bool IsSmtpTestEnabled => !string.IsNullOrEmpty(RecordToEdit?.SmtpServerAddress)
            && !string.IsNullOrEmpty(RecordToEdit?.SmtpUserName)
            && !string.IsNullOrEmpty(RecordToEdit?.SmtpPassword)
            && (RecordToEdit?.SmtpServerPort > 0);

        protected override IResult OnInitialize(object[] args)
        {
            IResult result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            // The handler is hooked only after the lists load; an error from SetupLists returns
            // before it is added.
            OnRecordToEditChanged += (_, _) =>
            {
                RecordToEditChanged();
            };

            return new Ok();
        }

        public IResult TestServer(EmailServerTypeEnum serverType)
        {
            return _sendMailSvc.TestServerConnection(this.RecordToEdit);
        }

        public override bool SaveChanges()
        {
            if (!this.IsSaveAllowed)
            {
                return false;
            }

            // The old default is cleared first. If that update fails, the view stays in edit mode
            // and false is returned, so no save is signalled.
            var result = FindAndRemoveOldDefault();
            if (result.IsError)
            {
                this.ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            this.IsEditMode = false;
            this.NotifySaveReady();

            return true;
        }

        protected override void Reset()
        {
            // Keeps the record's stored log type; falls back to the log type flagged IsDefault, or
            // null when none is flagged.
            SelectedEmailLogType = EmailLogTypes.FirstOrDefault(p => this.RecordToEdit is not null
                                                                     && p.LogTypeId == this.RecordToEdit.LogTypeId)
                                   ?? EmailLogTypes.FirstOrDefault(p => p.IsDefault);
        }

        protected override IResult SetupLists()
        {
            try
            {
                EmailLogTypes = this.DataSvc.GetCollection<EmailLogTypeDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Runs after the log types load, so the selection is matched against the new list.
            Reset();

            return new Ok();
        }

        protected override void SetListSelections()
        {
            Reset();
        }

        private void RecordToEditChanged()
        {
            // The list clears the record before it selects the same row again (as after a delete).
            if (this.RecordToEdit is null)
            {
                return;
            }

            // Removing before adding keeps exactly one subscription when the same record comes
            // back.
            this.RecordToEdit.PropertyChanged -= RecordToEdit_PropertyChanged;
            this.RecordToEdit.PropertyChanged += RecordToEdit_PropertyChanged;

            Reset();

            // Reset can write the matched LogTypeId into the record through SelectedEmailLogType,
            // so the record is marked clean afterward and loading it does not count as an edit.
            this.RecordToEdit?.SetClean();
        }

        private void RecordToEdit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps derived flags current: a change to any SMTP field reevaluates
            // IsSmtpTestEnabled, and either dirty flag reevaluates IsAnyDirty; other properties
            // are ignored.
            switch (e.PropertyName)
            {
                case nameof(this.RecordToEdit.SmtpServerAddress):
                case nameof(this.RecordToEdit.SmtpUserName):
                case nameof(this.RecordToEdit.SmtpPassword):
                case nameof(this.RecordToEdit.SmtpServerPort):
                    RaisePropertyChanged(nameof(this.IsSmtpTestEnabled));
                    break;
                case nameof(this.RecordToEdit.IsDirty):
                case nameof(this.RecordToEdit.IsSignatureDirty):
                    RaisePropertyChanged(nameof(this.IsAnyDirty));
                    break;
            }
        }

        protected virtual IResult FindAndRemoveOldDefault()
        {
            // Only the first other profile flagged default is cleared and written back through
            // DataSvc.Update, and the result of that update is returned. Profiles are told apart
            // by DataValueProperty, so the record being saved is never matched against itself.
            if (!this.RecordToEdit.IsDefaultProperty)
            {
                return new Ok();
            }

            EmailProfileDto oldDefault = this.RecordList.FirstOrDefault(p => p.IsDefaultProperty
                                                                             && p.DataValueProperty != RecordToEdit.DataValueProperty);
            if (oldDefault is null)
            {
                return new Ok();
            }

            oldDefault.IsDefaultProperty = false;

            return this.DataSvc.Update(oldDefault);
        }
    }
}

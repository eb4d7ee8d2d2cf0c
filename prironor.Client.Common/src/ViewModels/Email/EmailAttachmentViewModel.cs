/*
 * Keeps the list of files attached to an email being composed, and the grid selection used to
 * delete them. AddAttachment and DeleteAttachment change AttachmentList, then hand it to the
 * injected email container, refresh IsDeleteAllowed and raise OnAttachmentCountChanged with the
 * new count. OnListSelectionChanged rebuilds SelectedRecords from the grid, which DeleteAttachment
 * then reads. OnInitialize must run before any add, since AttachmentList stays null until
 * ResetList creates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using AgileObjects.AgileMapper;
using Telerik.WinControls.UI;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Email
{
    /// <summary>
    /// View Model for working with email attachments.
    /// </summary>
    public class EmailAttachmentViewModel : MtViewModelBase
    {

        /// <summary>
        /// Services referenced by the ViewModel
        /// </summary>
        private readonly IDirectoryService _directorySvc;

        /// <summary>
        /// Dependency injection into the object
        /// </summary>
        private readonly IEmailContainer _emailContainer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="directorySvc"></param>
        /// <param name="emailContainer"></param>
        public EmailAttachmentViewModel(VmServicePkg svcPkg,
            IDirectoryService directorySvc,
            IEmailContainer emailContainer) : base(svcPkg)
        {
            _directorySvc = directorySvc;
            _emailContainer = emailContainer;
        }

        /// <summary>
        /// Grid's row selection changed. Use the received GridViewSelectedRowsCollection object to set local properties.
        /// </summary>
        /// <param name="selectedRows"></param>
        public void OnListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            // The selection is rebuilt from the grid rows on every change; rows not bound to an
            // attachment are skipped.
            SelectedRecords = new List<EmailAttachmentDto>();

            foreach (GridViewRowInfo row in selectedRows)
            {
                // Rows not bound to an attachment are skipped.
                if (row.DataBoundItem is EmailAttachmentDto dto)
                    SelectedRecords.Add(dto);
            }

            // SelectedRecord is set only for a single selection; zero or several selected rows
            // leave it null.
            if (SelectedRecords.Count == 1)
                SelectedRecord = SelectedRecords[0];
            else
                SelectedRecord = null;

            // IsDeleteAllowed is computed from SelectedRecords and has no setter, so views learn
            // of the change only through this explicit notification.
            RaisePropertyChanged(nameof(IsDeleteAllowed));
        }

        /// <summary>
        /// False until the first selection change, because SelectedRecords is null before
        /// OnListSelectionChanged assigns it.
        /// </summary>
        public bool IsDeleteAllowed => SelectedRecords != null && SelectedRecords.Any();

        private BindingList<EmailAttachmentDto> _attachmentList;
        public BindingList<EmailAttachmentDto> AttachmentList
        {
            get => _attachmentList;
            set => SetValue(ref _attachmentList, value);
        }

        private EmailAttachmentDto _selectedRecord;
        public EmailAttachmentDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value);
        }

        public List<EmailAttachmentDto> SelectedRecords { get; private set; }

        /// <summary>
        /// Carries the attachment count after an add, a delete, a refresh or a reset, so a view can
        /// show the total without reading the list.
        /// </summary>
        public event EventHandler<int> OnAttachmentCountChanged;

        protected override IResult OnInitialize(object[] args)
        {
            ResetList();
            return new Ok();
        }


        /// <summary>
        /// Adds file attachment(s) to the list
        /// </summary>
        public void AddAttachment()
        {
            // Get the data directory
            string dataDir = ApplicationService.MyDocumentsAppDirectory;
            UserPreferenceDto pref = DataSvc.GetPreference(Preference.EMAIL_ATTACH_LAST_SOURCE_DIRECTORY);

            // The stored directory is used only if it still exists; an empty or null value fails
            // Directory.Exists and falls back to the My Documents app directory.
            if (Directory.Exists(pref.PreferenceValue))
                dataDir = pref.PreferenceValue;

            List<string> fileNames = _directorySvc.BrowseForFileOpenMulti(null, _directorySvc.AllFilter, dataDir, true);

            foreach (string fileName in fileNames)
            {
                // Paths that no longer exist are skipped without a warning.
                if (File.Exists(fileName))
                {
                    // See if it's already attached. Warn if it is.
                    EmailAttachmentDto alreadyAttached = AttachmentList.FirstOrDefault(p => p.FileName == fileName);

                    // Duplicates are found by exact, case-sensitive path comparison, so the same
                    // file reached through differently cased paths is added twice.
                    if (alreadyAttached != null)
                    {
                        Log.Warn("Attempted to add email attachment " + fileName + " twice. Ignoring.");
                        continue;
                    }

                    // The new GUID gives each attachment its own id, which DeleteAttachment uses
                    // to find the item to remove.
                    var email = new EmailAttachmentDto
                    {
                        FileName = fileName,
                        AttachmentContentId = Guid.NewGuid().ToString()
                    };

                    AttachmentList.Add(email);
                }
            }

            _emailContainer.AttachmentList = AttachmentList;

            // Save the directory back to the database
            try
            {
                // The preference is written only when it had no value; in that case dataDir is
                // still the My Documents app directory, since an empty value fails the existence
                // check above.
                if (string.IsNullOrEmpty(pref.PreferenceValue))
                {
                    pref.PreferenceValue = dataDir;
                    DataSvc.SetPreference(pref);
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }

            RaisePropertyChanged(nameof(IsDeleteAllowed));
            OnAttachmentCountChanged?.Invoke(this, AttachmentList.Count);
        }


        public void DeleteAttachment()
        {
            int sc = SelectedRecords?.Count ?? 0;

            if (SelectedRecords == null || sc == 0)
                return;

            // Removal happens only when InputSvc.DeleteRecord returns true for the number of
            // selected records; otherwise the list is unchanged, but the container update and
            // notifications below still run.
            if (InputSvc.DeleteRecord(sc))
            {
                // The loop walks a deep copy, so items are matched by AttachmentContentId rather
                // than by reference.
                List<EmailAttachmentDto> toRemove = Mapper.DeepClone(SelectedRecords);

                foreach (EmailAttachmentDto rec in toRemove)
                {
                    var removeItem = AttachmentList.FirstOrDefault(p => p.AttachmentContentId == rec.AttachmentContentId);

                    if (removeItem != null)
                    {
                        AttachmentList.Remove(removeItem);
                    }
                }
            }

            // Sometimes the SelectedRecord does not get cleared in Telerik for some reason. We'll do it here ourselves.
            if (!AttachmentList.Any())
            {
                SelectedRecords.Clear();
            }


            _emailContainer.AttachmentList = AttachmentList;

            RaisePropertyChanged(nameof(IsDeleteAllowed));
            OnAttachmentCountChanged?.Invoke(this, AttachmentList.Count);
        }

        public void RefreshAttachmentListFromEmailContainer(IEnumerable<EmailAttachmentDto> attachmentList)
        {
            // The refresh replaces the list with a new instance, so listeners receive a count of 0
            // from ResetList before the final count below.
            ResetList();

            foreach (EmailAttachmentDto emailAttachment in attachmentList)
            {
                AttachmentList.Add(emailAttachment);
            }

            RaisePropertyChanged(nameof(IsDeleteAllowed));
            OnAttachmentCountChanged?.Invoke(this, AttachmentList.Count);
        }

        private void ResetList()
        {
            AttachmentList = new BindingList<EmailAttachmentDto>();
            OnAttachmentCountChanged?.Invoke(this, AttachmentList.Count);
        }
    }
}

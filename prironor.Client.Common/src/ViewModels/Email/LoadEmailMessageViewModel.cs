/*
 * Drives a pick list of saved email messages: it deletes the selected message from the database
 * and the list, and lets the user browse for an external HTML file. Starting from the default
 * document load folder preference, it browses and raises OnHtmlFileSelected with the path only
 * when a file is chosen and exists.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.IO;


namespace prironor.Client.Common.ViewModels.Email
{
    public class LoadEmailMessageViewModel : MtPickListViewModelBase<EmailSavedMessageDto>
    {
        private readonly IDirectoryService _directorySvc;

        public LoadEmailMessageViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc) : base(svcPkg)
        {
            _directorySvc = directorySvc;
        }

        public event EventHandler<string> OnHtmlFileSelected;



        public void DeleteMessage()
        {
            // Returns without action when no message is selected.
            if (SelectedRecord == null) { return; }

            var result = DataSvc.Delete(SelectedRecord);

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
            RecordList.Remove(SelectedRecord);
        }


        public void LoadExternalHtmlFile()
        {
            var filters = new List<FileFilterDto>
            {
                new FileFilterDto("HTML Files", "*.htm;*.html")
            };

            string initialFolder = null;
            var pref = DataSvc.GetPreference(Preference.DefaultDocumentLoadFolder);

            // An empty preference leaves the starting folder null, so the file dialog picks its
            // own.
            if (!string.IsNullOrEmpty(pref.PreferenceValue))
            {
                initialFolder = pref.PreferenceValue;
            }

            var file = _directorySvc.BrowseForFileOpen(null, filters, initialFolder);

            // A cancelled dialog or a missing file raises no event.
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                OnHtmlFileSelected?.Invoke(this, file);
            }
        }
    }
}

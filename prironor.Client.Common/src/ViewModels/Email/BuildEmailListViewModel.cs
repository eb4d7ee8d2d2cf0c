using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Email
{
    /// <summary>
    /// View Model to be used with BuildEmailListView
    /// </summary>
    public class BuildEmailListViewModel : MtViewModelBase
    {
        private readonly IDirectoryService _directorySvc;
        public EmailListSettingsDto ListSettings { get; set; }

        /// <summary>
        /// List of delimiter options
        /// </summary>
        private BindingList<EmailListDelimiterDto> _delimiterList;
        public BindingList<EmailListDelimiterDto> DelimiterList
        {
            get => _delimiterList;
            set => SetValue(ref _delimiterList, value);
        }

        /// <summary>
        /// Selected delimiter option
        /// </summary>
        private EmailListDelimiterDto _selectedDelimiterDto;
        public EmailListDelimiterDto SelectedDelimiterDto
        {
            get => _selectedDelimiterDto;
            set
            {
                // SetValue returns false when the value did not change, so no dirty flag is set
                // then.
                if (!SetValue(ref _selectedDelimiterDto, value))
                    return;

                // Values assigned while initializing must not mark the settings dirty, otherwise
                // the screen would show unsaved changes on open.
                if (!IsInitializing)
                    ListSettings.SetDirty();
            }
        }

        /// <summary>
        /// List of output options
        /// </summary>
        private BindingList<EmailListOutputDto> _outputList;
        public BindingList<EmailListOutputDto> OutputList
        {
            get => _outputList;
            set => SetValue(ref _outputList, value);
        }

        /// <summary>
        /// Selected output option
        /// </summary>
        private EmailListOutputDto _selectedOutputDto;
        public EmailListOutputDto SelectedOutputDto
        {
            get => _selectedOutputDto;
            set
            {
                if (!SetValue(ref _selectedOutputDto, value))
                    return;

                if (!IsInitializing)
                    ListSettings.SetDirty();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="data"></param>
        /// <param name="directorySvc"></param>
        public BuildEmailListViewModel(VmServicePkg svcPkg,
            EmailListSettingsDto data,
            IDirectoryService directorySvc) : base(svcPkg)
        {
            ListSettings = data;
            _directorySvc = directorySvc;
        }

        /// <inheritdoc />
        /// <summary>
        /// Initialization code
        /// </summary>
        /// <returns></returns>
        protected override IResult OnInitialize(object[] args)
        {
            IResult result = SetupLists();
            if (result.IsError)
                return result;

            // Scrub the flag
            ListSettings.SetClean();

            return new Ok();
        }

        /// <summary>
        /// Builds the list of email address in the selected format 
        /// </summary>
        public void BuildList()
        {
            SetBusyOn();
       
            StringBuilder outputSb = new StringBuilder();

            try
            {
                // Build the output
                foreach (WorkspaceListDto rec in ListSettings.WorkspaceList)
                {
                    // Only build a line when the email is not blank
                    if (!string.IsNullOrEmpty(rec.EmailAddress))
                    {
                        if (SelectedDelimiterDto.IsCarriageReturn)
                        {
                            outputSb.AppendLine(rec.EmailAddress);
                        }
                        else
                        {
                            outputSb.Append(rec.EmailAddress);
                            outputSb.Append(SelectedDelimiterDto.Delimiter);
                        }
                    }
                } // foreach (WorkspaceListDto rec in ListSettings.WorkspaceList)

                // A null SelectedDelimiterDto or SelectedOutputDto throws here and is reported by
                // the catch below, with the busy state still cleared.
                if (SelectedOutputDto.IsClipboard)
                {
                    WriteToClipboard(outputSb);
                }
                else
                {
                    WriteToFile(outputSb);
                }



            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }


        }


        /// <summary>
        /// Retrieves the Delimiter and Output picklist values
        /// </summary>
        /// <returns></returns>
        private IResult SetupLists()
        {
            try
            {
                DelimiterList = DataSvc.GetCollection<EmailListDelimiterDto>();
                OutputList = DataSvc.GetCollection<EmailListOutputDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Writes the output string builder into a string and a save file to the clipboard
        /// </summary>
        /// <param name="sb"></param>
        private void WriteToClipboard(StringBuilder sb)
        {
            // Scrub the settings flag
            ListSettings.SetClean();

            // Save over to the clipboard
            try
            {
                // Clipboard access can fail if another process holds it, so failure is logged and
                // shown as a warning, not treated as an error.
                System.Windows.Forms.Clipboard.SetData(DataFormats.Text, sb.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("Error writing email list to windows clipboard. " + ex.Message);
                Messenger.Default.Send(
                    new NotificationWarningMessage("Unable to write to clipboard."));
                return;
            }

            // Simple confirmation that the list is in the clipboard.
            Messenger.Default.Send(new NotificationOkMessage("List copied to clipboard."));
        }

        /// <summary>
        /// Writes the output string builder to a file chosen through a save file dialog
        /// </summary>
        /// <param name="sb"></param>
        private void WriteToFile(StringBuilder sb)
        {
            // Scrub the settings flag
            ListSettings.SetClean();

            // List to hold the file save dialog filter
            List<FileFilterDto> filters = SelectedDelimiterDto.Delimiter == "," ? _directorySvc.CsvFilter : _directorySvc.TxtFilter;

            // Get the last directory export folder and reset if the directory does not exist
            string directory = _directorySvc.GetLastExportDirectory();
            if (!Directory.Exists(directory))
                directory = ApplicationService.MyDocumentsAppDirectory;

            // Open the file save dialog
            string path = _directorySvc.BrowseForFileSave(null, filters, directory, "");

            // An empty path means the save dialog was cancelled, so nothing is written.
            if (string.IsNullOrEmpty(path))
                return;

            // Save over to the file
            try
            {
                File.WriteAllText(path, sb.ToString());

                // Prompt to open the file
                if (InputSvc.FileSavedOpenFile(path))
                {
                    using (Process process = ProcessHelper.CreateFileOpenProcess(path))
                    {
                        process.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }


    }


}

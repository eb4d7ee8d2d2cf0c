using System;
using System.Collections.Generic;
using System.IO;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Files
{
    /// <summary>
    /// ViewModel for Files attached to a record within a Workspace 
    /// </summary>
    public class FilesChildViewModel : MtListMaintChildViewModel<FileRelDto>
    {
        /// <summary>
        /// Services referenced by the ViewModel
        /// </summary>
        private readonly IDirectoryService _directorySvc;

        /// <summary>
        /// Used only when the storage preference is database, to read the chosen file into a byte
        /// array on first save.
        /// </summary>
        private readonly IBlobService _blobSvc;

        private IWorkspaceDataContainer DataContainer { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="dataContainer"></param>
        /// <param name="directorySvc"></param>
        /// <param name="blobSvc"></param>
        public FilesChildViewModel(VmServicePkg svcPkg,
            IWorkspaceDataContainer dataContainer,
            IDirectoryService directorySvc,
            IBlobService blobSvc) : base(svcPkg)
        {
            DataContainer = dataContainer;
            _directorySvc = directorySvc;
            _blobSvc = blobSvc;
        }

        private UserPreferenceDto _fileRelDirPreferenceDto;
        private bool _isDatabaseFileStorage;


        /// <inheritdoc />
        /// <summary>
        /// Service that takes place after construction
        /// </summary>
        /// <returns></returns>
        protected override IResult OnInitialize(object[] args)
        {
            // Get file preferences up front to avoid constant DB requests.
            GetFileStoragePreference();

            // The handler resets edit state whenever the base class swaps in a different record,
            // so each new selection starts clean.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();
            return new Ok();
        }

        /// <summary>
        /// Chooses a file via an Open File Dialog and applies properties to the FileRecToEdit record
        /// </summary>
        public void ChooseFile()
        {

            // This sets FileRelDirPreferenceDto
            GetDefaultFileSourceDirectory();

            // Create and open a file dialog open to get a file path
            // Create the list of file filters 
            List<FileFilterDto> filterList =
                new List<FileFilterDto>
                {
                    new FileFilterDto("All Files (*.*)", "*.*")
                };

            // Opens in the directory from the preference, which GetDefaultFileSourceDirectory has
            // just checked and replaced with My Documents if missing.
            string filePath = _directorySvc.BrowseForFileOpen("Choose File", filterList,
                _fileRelDirPreferenceDto.PreferenceValue);

            // A cancelled dialog or a path that no longer exists leaves the record unchanged.
            if (File.Exists(filePath))
            {
                RecordToEdit.FilePath = filePath;
                // Stores the extension without its dot, e.g. "report.pdf" gives "pdf"; a file with
                // no extension gives an empty type.
                RecordToEdit.FileType = Path.GetExtension(filePath).Replace(".", string.Empty);
                RecordToEdit.UpdatedDate = DateTime.Now;

                // If file description is blank then replace it with the file name (without the extension)
                if (string.IsNullOrEmpty(RecordToEdit.FileDescription))
                    RecordToEdit.FileDescription = Path.GetFileNameWithoutExtension(RecordToEdit.FilePath);

                // Writes the chosen folder back to the preference so the next browse starts there.
                SetNewFileSourceDirectory(filePath);
            }
        }


        /// <inheritdoc />
        /// <summary>
        /// Saves changes made to the record
        /// </summary>
        /// <returns></returns>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
                return false;

            string chosenFilePath = RecordToEdit.FilePath;

            // Only a new record gets its storage, owner and date set; an existing record keeps its
            // stored data and path.
            if (RecordToEdit.Id == 0)
            {
                if (_isDatabaseFileStorage)
                {
                    // The file is read at save time, so it must still exist at FilePath when the
                    // user saves, not only when it was chosen.
                    RecordToEdit.FileData = _blobSvc.FileToByteArray(RecordToEdit.FilePath);
                    // Erase the file path if we are storing the file within the database.
                    // The path could be embedded in the BLOB as well but there is no real need to store it
                    RecordToEdit.FilePath = null;
                }

                // Links the new file to the workspace record currently shown.
                RecordToEdit.RecordId = DataContainer.WorkspaceRecordId;
                RecordToEdit.WorkspaceTypeId = (int)DataContainer.WorkspaceType;
                RecordToEdit.UpdatedDate = DateTime.Now;
            }

            bool saveSuccessful = true;
            IResult result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                saveSuccessful = false;
            }

            if (saveSuccessful)
            {
                NotifySaveComplete();
                IsEditMode = false;
            }
            else
            {
                // On failure the form stays in edit mode so the user can correct and retry without
                // losing input.
                RecordToEdit.FilePath = chosenFilePath;
                IsEditMode = true;
            }

            return saveSuccessful;

        }

        protected override void Reset()
        {

        }

        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null)
                return;

            // Records not yet saved get a current date for display; the record is then marked
            // clean so this does not count as a user edit.
            if (!RecordToEdit.IsLinkedToDatabase)
            {
                RecordToEdit.UpdatedDate = DateTime.Now;
            }

            RecordToEdit.SetClean();
        }

        private void GetDefaultFileSourceDirectory()
        {
            // Choose file starts in the last directory that was opened (saved to the user preference file). If
            // that directory does not exist then open in My Documents.
            _fileRelDirPreferenceDto = DataSvc.GetPreference(Preference.FILE_MGT_LAST_SOURCE_DIRECTORY);
            string directory = _fileRelDirPreferenceDto.PreferenceValue;
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                _fileRelDirPreferenceDto.PreferenceValue = ApplicationService.MyDocumentsAppDirectory;
            }
        }

        private void GetFileStoragePreference()
        {
            UserPreferenceDto pref = DataSvc.GetPreference(Preference.FILE_STORAGE_METHOD);
            // The storage method is read once at initialization; only the value "D" selects
            // database storage, and anything else, including empty, means disk.
            _isDatabaseFileStorage = pref.PreferenceValue == "D";
        }

        private void SetNewFileSourceDirectory(string filePath)
        {
            // Set the last selection directory to this one.
            string directory = Path.GetDirectoryName(filePath);
            // The preference object is updated in place, so it must already have been loaded by
            // GetDefaultFileSourceDirectory.
            _fileRelDirPreferenceDto.PreferenceValue = directory;
            DataSvc.SetPreference(_fileRelDirPreferenceDto);
        }

    }
}

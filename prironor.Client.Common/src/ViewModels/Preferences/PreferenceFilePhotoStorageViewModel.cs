/*
 * Backs a preferences page that chooses whether uploaded photos and files are kept inside the
 * database or as linked files on disk, and edits the maximum file and photo upload sizes. LoadData
 * reads the storage preference, the two size preferences and their min/max settings, then fills
 * the option list and selects the saved choice; deep-clone snapshots of the three preferences let
 * CancelChanges restore them and SaveChanges reset them. Dirty changes on any of the three
 * preferences are broadcast through the messenger and disable conversion until they are saved or
 * cancelled. ConvertData runs a one-off migration in the direction of the selected option, writing
 * a log that is appended to a text file in the application's log directory.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using AgileObjects.AgileMapper;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using AgileObjects.AgileMapper.Extensions;
using DataCommands = prironor.DataAccess.DataCommands.Procs;

namespace prironor.Client.Common.ViewModels.Preferences
{
    /// <summary>
    /// Must receive its data through OnInitialize before the page is shown, because the dirty
    /// handlers and the list selection are set up only there and in LoadData.
    /// </summary>
    public class PreferenceFilePhotoStorageViewModel : MtViewModelBase
    {
        private readonly IBlobService _blobSvc;
        private readonly IDirectoryService _directorySvc;
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;

        /// <summary>
        /// Recomputed on every access from the default log directory; every conversion appends to
        /// this same file, so it holds the history of all runs.
        /// </summary>
        private string _logFilePath => Path.Combine(ApplicationService.DefaultLogDirectory, "file_convert.txt");
        /// <summary>
        /// Collects the lines of the current conversion only; ConvertData replaces it at the start
        /// of each run and flushes it to the log file at the end.
        /// </summary>
        private StringBuilder _activeLog = new StringBuilder();
        private const string ConversionTextToDatabase = "If any records already contain links to actual files, click Convert to store the files in the database and change those records to reference the stored data instead.";
        private const string ConversionTextToFiles = "If any files have already been stored as data, click Convert to recreate actual files from the stored data and change those records to point to the new files instead.";

        private bool _isConvertEnabled = true;
        private bool _isSizeFieldsEnabled;
        private UserPreferenceDto _userPreference;
        /// <summary>
        /// Deep-clone snapshots of the three preferences as last loaded or saved; CancelChanges
        /// copies them back over the live objects and SaveChanges refreshes them.
        /// </summary>
        private UserPreferenceDto _originalUserPreference;
        private UserPreferenceDto _originalFileSizeUserPreference;
        private UserPreferenceDto _originalPhotoSizeUserPreference;
        private PreferenceDto _fileSizePreferenceSettings;
        private PreferenceDto _photoSizePreferenceSettings;
        /// <summary>
        /// Left as public fields and replaced on each LoadData; OnInitialize hooks their dirty
        /// events after loading.
        /// </summary>
        public UserPreferenceDto FileSizeUserPreference;
        public UserPreferenceDto PhotoSizeUserPreference;
        private BindingList<FilePhotoStorageTypeDto> _optionList;
        private FilePhotoStorageTypeDto _selectedOption;

        #region PROPERTIES

        public PreferenceFilePhotoStorageViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings, IBlobService blobSvc, IDirectoryService directorySvc) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _currentDisplayTypeEnum = PreferenceDisplayType.FilePhotoStorage;
            _blobSvc = blobSvc;
            _directorySvc = directorySvc;
            _blobSvc.RefreshPreferenceSettings(); // Must refresh the cached blob size settings
        }

        public bool IsConvertEnabled
        {
            get => _isConvertEnabled;
            set => SetValue(ref _isConvertEnabled, value);
        }
        public bool IsSizeFieldsEnabled
        {
            get => _isSizeFieldsEnabled;
            set => SetValue(ref _isSizeFieldsEnabled, value);
        }
        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }
        public BindingList<FilePhotoStorageTypeDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }
        public FilePhotoStorageTypeDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                // SetValue reports no change when the same option is assigned again, so the
                // preference and label are only touched on a real change.
                if (!SetValue(ref _selectedOption, value)) return;
                if (SelectedOption != null)
                {
                    // The "D" option stores data in the database, and only then are the size
                    // limits editable.
                    IsSizeFieldsEnabled = SelectedOption?.DataValue == "D";
                    // Writes the choice straight into the preference, which makes it dirty and,
                    // through its dirty event, disables Convert until it is saved.
                    UserPreference.PreferenceValue = SelectedOption.DataValue;
                    RaisePropertyChanged(nameof(ConversionLabelText)); // Refresh dependent field
                }
            }
        }
        /// <summary>
        /// Any option other than "D", including no selection, shows the convert-to-files text.
        /// </summary>
        public string ConversionLabelText => SelectedOption?.DataValue == "D" ? ConversionTextToDatabase : ConversionTextToFiles;
        /// <summary>
        /// Filled from the MinValue and MaxValue of the matching preference settings in SetupLists.
        /// </summary>
        public int MinPhotoSize { get; private set; }
        public int MaxPhotoSize { get; private set; }
        public int MinFileSize { get; private set; }
        public int MaxFileSize { get; private set; }

        #endregion


        #region PUBLIC METHODS

        protected override IResult OnInitialize(params object[] args)
        {
            // A failed load returns before the dirty handlers are attached.
            var result = LoadData();
            if (result.IsError)
            {
                return result;
            }

            // Wire up dirty indicators
            UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            // Removing before adding keeps each handler attached once even if initialization runs
            // again on the same objects.
            FileSizeUserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            PhotoSizeUserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;
            FileSizeUserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;
            PhotoSizeUserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                // Maps the page's preference id to the Preference enum; an id with no match gives
                // Preference.None and the load stops with an invalid-argument error.
                var enumPref = _preferenceSettings.PreferenceId.GetEnumById(Preference.None);
                if (enumPref == Preference.None)
                {
                    return new AppErrorInvalidArg(GetType().Name, "Invalid preference.");
                }

                UserPreference = DataSvc.GetPreference(enumPref);
                // The snapshot is taken right after reading, before anything edits the preference,
                // so Cancel returns to the stored value.
                _originalUserPreference = UserPreference.DeepClone();

                // Settings are fetched for the current application type; an empty collection ends
                // the load with a database error.
                var prefSettings = DataSvc.GetCollection<PreferenceDto>((int)ApplicationService.ApplicationType);
                if (!prefSettings.Any())
                {
                    return new DbError("No preference settings found.");
                }
                
                // File upload storage
                _fileSizePreferenceSettings = GetPreferenceSettingFromList(prefSettings, Preference.MaxFileUploadSize);
                // Both settings must be assigned before SetupLists, which reads their MinValue and
                // MaxValue.
                _photoSizePreferenceSettings = GetPreferenceSettingFromList(prefSettings, Preference.MaxPhotoUploadSize);
                FileSizeUserPreference = DataSvc.GetPreference(Preference.MaxFileUploadSize);
                PhotoSizeUserPreference = DataSvc.GetPreference(Preference.MaxPhotoUploadSize);
                _originalFileSizeUserPreference = FileSizeUserPreference.DeepClone();
                _originalPhotoSizeUserPreference = PhotoSizeUserPreference.DeepClone();

                // SetupLists must run first, since SetListSelections looks up the saved value in
                // OptionList, and setting SelectedOption dereferences UserPreference.
                SetupLists();
                SetListSelections();
            }
            catch (Exception ex)
            {
                // The exception is written to the console and rethrown, so the caller sees it and
                // no result is returned.
                Console.WriteLine(ex);
                throw;
            }

            return new Ok();
        }

        /// <summary>
        /// Saves only the preferences that are dirty, in a fixed order: storage choice, file size,
        /// photo size. The first failure is reported and returns false at once, so earlier saves
        /// stay stored while the snapshots are left as they were.
        /// </summary>
        public bool SaveChanges()
        {
            IResult svcResult;
            if (UserPreference.IsDirty)
            {
                svcResult = DataSvc.SetPreference(UserPreference);
                if (svcResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(svcResult);
                    return false;
                }
            }
            if (FileSizeUserPreference.IsDirty)
            {
                svcResult = DataSvc.SetPreference(FileSizeUserPreference);
                if (svcResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(svcResult);
                    return false;
                }
            }
            if (PhotoSizeUserPreference.IsDirty)
            {
                svcResult = DataSvc.SetPreference(PhotoSizeUserPreference);
                if (svcResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(svcResult);
                    return false;
                }
            }

            // Only the storage preference is announced, using its id as the message token so
            // listeners for that preference receive it.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = UserPreference.DeepClone();
            _originalFileSizeUserPreference = FileSizeUserPreference.DeepClone();
            _originalPhotoSizeUserPreference = PhotoSizeUserPreference.DeepClone();
            // Sending false also re-enables Convert now that the stored values match the screen.
            SendDirtyMessage(false);
            return true;
        }

        public void CancelChanges()
        {
            // AgileMapper copies the snapshot values onto the existing objects instead of
            // replacing them, so bindings and dirty handlers stay attached.
            _originalUserPreference.Map().Over(UserPreference);
            _originalFileSizeUserPreference.Map().Over(FileSizeUserPreference);
            _originalPhotoSizeUserPreference.Map().Over(PhotoSizeUserPreference);
            SendDirtyMessage(false);
        }

        public void ConvertData()
        {
            // A fresh builder per run means each run writes only its own lines, led by a separator
            // header with the time and current user.
            _activeLog = new StringBuilder();
            AddToLog();
            AddToLog("===================================================================");
            AddToLog($"Conversion Log: {DateTime.Now} ({DataSvc.CurrentUserName})");
            AddToLog("===================================================================");

            try
            {
                // Direction follows the option currently selected, which can only differ from the
                // stored one while the page is dirty, and Convert is disabled then.
                if (SelectedOption.DataValue == "D")
                {
                    //Convert to database
                    if (!PromptToConvert(true)) return;
                    // If the user cancels the prompt, the return still passes through finally, so
                    // the header is appended to the log file and the view prompt is shown.
                    ConvertFilesToData();
                }
                else
                {
                    //Convert to file
                    if (!PromptToConvert(false)) return;
                    ConvertDataToFiles();
                }
            }
            catch (Exception ex)
            {
                // A failure mid-run stops the remaining records, but the lines logged so far are
                // still written by the finally block.
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                try
                {
                    // AppendAllText creates the file when missing and otherwise adds to the end,
                    // so earlier runs are kept.
                    File.AppendAllText(_logFilePath, _activeLog.ToString());
                    if (InputSvc.YesNo("Process completed. Would you like to view the log file?", true))
                    {
                        // Opens the log with whatever the system uses for that file type; the
                        // process object is disposed after starting.
                        using (var proc = ProcessHelper.CreateFileOpenProcess(_logFilePath))
                            proc.Start();
                    }
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleException(ex);
                }
            }
        }

        #endregion


        #region PRIVATE METHODS

        /// <summary>
        /// FirstOrDefault gives null when no setting carries that preference id.
        /// </summary>
        private static PreferenceDto GetPreferenceSettingFromList(BindingList<PreferenceDto> settingsList, Preference prefEnum)
            => settingsList.FirstOrDefault(p => p.PreferenceId == (int)prefEnum);

        /// <summary>
        /// Shared by all three preferences, so whichever one last changed its dirty state decides
        /// the message and the Convert button.
        /// </summary>
        private void UserPreference_OnIsDirtyChanged(object sender, bool isDirty)
        {
            SendDirtyMessage(isDirty);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
            // Convert is available only while nothing is pending, so a conversion always follows a
            // stored choice.
            IsConvertEnabled = !isDirty;
        }

        private void SetupLists()
        {
            try
            {
                // Exceptions here are reported through the exception service and not rethrown, so
                // LoadData goes on to set the selection.
                OptionList = DataSvc.GetCollection<FilePhotoStorageTypeDto>();
                MinFileSize = _fileSizePreferenceSettings.MinValue;
                MaxFileSize = _fileSizePreferenceSettings.MaxValue;
                MinPhotoSize = _photoSizePreferenceSettings.MinValue;
                MaxPhotoSize = _photoSizePreferenceSettings.MaxValue;
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        // Sets the storage option combobox selection from the current preference value.
        private void SetListSelections()
        {
            var pref = UserPreference.PreferenceValue;
            // Selects the list entry whose value matches the stored preference value, or the
            // drop-down service's default when none matches.
            SelectedOption = DropDownSvc.GetComboBoxStringListRecordOrDefault(pref, OptionList);
        }

        private void ConvertDataToFiles()
        {
            // Choose a directory to save to
            string directory = GetFileSaveDirectory();
            // An empty result means the dialog was cancelled or the chosen folder does not exist.
            if (string.IsNullOrEmpty(directory))
            {
                AddToLog("No directory selected for saving files.");
                return;
            }

            // Grab the stored data
            var data = DataSvc.GetCollection<StoredFileDto>();
            if (!data.Any())
            {
                AddToLog("No data found to convert.");
                return;
            }

            // Process each
            foreach (var store in data)
            {
                // Each record logs a processing line, then either a success line and a blank
                // separator, or the error message.
                AddToLog($"Processing {store.FileType} file for {store.OwnerName} ...");
                if (ConvertAndWriteFile(store, directory))
                {
                    AddToLog();
                }
            }
        }

        private void ConvertFilesToData()
        {
            // Grab the file links
            var data = DataSvc.GetCollection<LinkedFileDto>();
            if (!data.Any())
            {
                AddToLog("No files found to convert.");
                return;
            }

            // Process each
            foreach (var link in data)
            {
                AddToLog($"Processing {Path.GetFileName(link.FilePath)} file for {link.OwnerName} ...");
                // The checks short-circuit: the size is read only for a file that exists, and
                // storing happens only when both checks pass, so a missing or oversized file is
                // logged and skipped.
                if (ValidateFileExists(link) && ValidateFileSize(link) && ConvertAndStoreFile(link))
                {
                    AddToLog();
                }
            }
        }

        #region CONVERT/STORE METHODS

        /// <summary>
        /// Writes one stored blob to disk and repoints its record at the new file, returning false
        /// after logging the error message when the update fails.
        /// </summary>
        private bool ConvertAndWriteFile(StoredFileDto storedFile, string directoryPath)
        {
            IResult result = new Ok();
            var blobEnum = ((int)storedFile.BlobTypeId).GetEnumById(BlobDataType.None);
            var filePrefix = GetFilePrefixForBlobEnum(blobEnum);
            // The name joins the type prefix, owner display id, source table id and stored file
            // type; a member photo with display id 42, table id 7 and type "jpg" becomes
            // "mPho42_7.jpg".
            var fileName = $"{filePrefix}{storedFile.OwnerDisplayId}_{storedFile.SourceTableId}.{storedFile.FileType}";
            var fullPath = Path.Combine(directoryPath, fileName);

            switch (blobEnum)
            {
                // Member Photo/Photo Album File: MemberPhotoDto
                case BlobDataType.MemberPhoto:
                case BlobDataType.FamilyPhoto:
                    // Photos are fetched by owner and blob type, written out, and then a database
                    // command swaps the stored photo for a link to the written path.
                    var photo = DataSvc.Get<MemberPhotoDto>(storedFile.OwnerId, storedFile.BlobTypeId);
                    _blobSvc.ByteArrayToFile(photo.BlobData, fullPath);
                    result = DataSvc.Command(new DataCommands.ReplacePhotoWithLinkCommand(storedFile.OwnerId, blobEnum, fullPath));
                    break;

                // Standard FileRelDto
                case BlobDataType.MemberFile:
                case BlobDataType.GeneralFile:
                case BlobDataType.AgendaFile:
                    var wsTypeId = (int)GetWorkspaceTypeForBlobEnum(blobEnum);
                    // File records are keyed by workspace type and source table id; after writing,
                    // the path is set and the data cleared so the record references the file
                    // instead.
                    var fileRel = DataSvc.Get<FileRelDto>(wsTypeId, storedFile.SourceTableId);
                    _blobSvc.ByteArrayToFile(fileRel.FileData, fullPath);
                    fileRel.FilePath = fullPath;
                    fileRel.FileData = null;
                    fileRel.UpdatedDate = DateTime.Now;
                    result = DataSvc.Update(fileRel);
                    break;
            }

            if (result.IsError)
            {
                AddToLog(result.Message);
                return false;
            }

            AddToLog($"Wrote file: {fileName}");
            return true;
        }

        /// <summary>
        /// Reads the linked file into bytes and saves it into a record of the matching kind,
        /// returning false after logging the error message when the update fails.
        /// </summary>
        private bool ConvertAndStoreFile(LinkedFileDto linkFile)
        {
            var blobEnum = ((int)linkFile.BlobTypeId).GetEnumById(BlobDataType.None);
            // The file is read before the type is checked, so every link is loaded in full.
            var fileData = _blobSvc.FileToByteArray(linkFile.FilePath);
            IResult result = new Ok();

            switch (blobEnum)
            {
                // Member Photo/Photo Album File: MemberPhotoDto
                case BlobDataType.MemberPhoto:
                case BlobDataType.FamilyPhoto:
                    var photo = new MemberPhotoDto
                    {
                        IsLinkedToDatabase = false,
                        RecordId = linkFile.OwnerId,
                        BlobDataTypeId = linkFile.BlobTypeId,
                        BlobData = fileData,
                        FileType = GetFileTypeFromPath(linkFile.FilePath)
                    };
                    result = DataSvc.Update(photo);
                    break;

                // Standard FileRelDto
                case BlobDataType.MemberFile:
                case BlobDataType.GeneralFile:
                case BlobDataType.AgendaFile:
                    var wsTypeId = (int)GetWorkspaceTypeForBlobEnum(blobEnum);
                    // Reuses the source table id so the update lands on the existing file record,
                    // clearing its path so it refers to the stored data.
                    var fileRel = new FileRelDto
                    {
                        IsLinkedToDatabase = true,
                        Id = linkFile.SourceTableId,
                        RecordId = linkFile.OwnerId,
                        FilePath = null,
                        FileData = fileData,
                        FileType = GetFileTypeFromPath(linkFile.FilePath),
                        FileDescription = linkFile.FileDescription,
                        WorkspaceTypeId = wsTypeId
                    };
                    result = DataSvc.Update(fileRel);
                    break;
            }

            if (result.IsError)
            {
                AddToLog(result.Message);
                return false;
            }

            AddToLog($"Stored successfully.");
            return true;
        }

        /// <summary>
        /// Logs and returns false when nothing exists at the linked path, so the record is skipped.
        /// </summary>
        private bool ValidateFileExists(LinkedFileDto linkFile)
        {
            if (!File.Exists(linkFile.FilePath))
            {
                AddToLog($"File does not exist.");
                return false;
            }

            return true;
        }

        private bool ValidateFileSize(LinkedFileDto linkFile)
        {
            var fileInfo = new FileInfo(linkFile.FilePath);
            // Integer division truncates to whole kilobytes: 2047 bytes counts as 1 kb and 1023
            // bytes as 0 kb.
            long fileSize = fileInfo.Length / 1024;

            // Compared against the blob service's cached size limits for this blob type, refreshed
            // when the view model was created.
            if (!_blobSvc.ValidateFileSizedForBlobType(linkFile.BlobTypeId, fileSize))
            {
                AddToLog($"File size of {fileSize} kb exceeds the max allowed size.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Explains the selected direction and returns true only when the user chooses OK; only the
        /// to-database text mentions the log path.
        /// </summary>
        private bool PromptToConvert(bool toDatabase)
        {
            var msg = new StringBuilder();
            if (toDatabase)
            {
                msg.AppendLine("This will scan all existing records for linked photos or files, and store each one in the database. Each file will be checked against the maximum allowed file size, and any that cannot be converted will be logged.");
                msg.AppendLine();
                msg.AppendLine("Existing files will be left on your computer, but they will no longer be referenced. The new stored file will be assigned an ID number to ensure unique names.");
                msg.AppendLine();
                msg.AppendLine("The conversion results will be logged to " + _logFilePath);
            }
            else
            {
                msg.AppendLine("This will scan all existing records for stored photos or files, recreate physical files for each, and store a link to the new file location. The files will be named according to their associated Member ID number where applicable, or their internal ID number in other cases.");
                msg.AppendLine();
                msg.AppendLine("You will be prompted to choose the folder in which the files will be saved.");
            }
            return InputSvc.OkCancel(msg.ToString(), true);
        }

        #endregion

        #region STATIC ENUM SERVICE METHODS

        /// <summary>
        /// Returns the extension without its dot, so "photo.JPG" gives "JPG" and a path with no
        /// extension gives an empty string.
        /// </summary>
        private static string GetFileTypeFromPath(string filePath) => Path.GetExtension(filePath).Replace(".", string.Empty);

        /// <summary>
        /// Only the three file kinds have a workspace type; photos and unknown kinds get
        /// WorkspaceTypeEnum.None.
        /// </summary>
        private static WorkspaceTypeEnum GetWorkspaceTypeForBlobEnum(BlobDataType blobEnum)
        {
            switch (blobEnum)
            {
                case BlobDataType.MemberFile:
                    return WorkspaceTypeEnum.Member;
                case BlobDataType.GeneralFile:
                    return WorkspaceTypeEnum.General;
                case BlobDataType.AgendaFile:
                    return WorkspaceTypeEnum.Agenda;
                default:
                    return WorkspaceTypeEnum.None;
            }
        }

        /// <summary>
        /// Gives each blob kind a short prefix so written files of different kinds with the same
        /// ids get distinct names; an unmatched kind gets no prefix.
        /// </summary>
        private static string GetFilePrefixForBlobEnum(BlobDataType blobEnum)
        {
            string result = string.Empty;
            switch (blobEnum)
            {
                case BlobDataType.MemberPhoto:
                    result = "mPho";
                    break;
                case BlobDataType.FamilyPhoto:
                    result = "fPho";
                    break;
                case BlobDataType.MemberFile:
                    result = "mFil";
                    break;
                case BlobDataType.GeneralFile:
                    result = "gFil";
                    break;
                case BlobDataType.AgendaFile:
                    result = "aFil";
                    break;
            }
            return result;
        }

        #endregion

        #region MISC HELPERS

        /// <summary>
        /// Makes sure a Files folder exists under the application's documents directory, offers it
        /// as the starting folder, and returns the chosen folder or an empty string when the choice
        /// is not an existing directory.
        /// </summary>
        private string GetFileSaveDirectory()
        {
            // Set up the folder in My Documents if it doesn't exist
            var startDir = Path.Combine(ApplicationService.MyDocumentsAppDirectory, "Files");
            if (!Directory.Exists(startDir))
            {
                Directory.CreateDirectory(startDir);
            }

            // Call the directory dialog
            var savePath = _directorySvc.BrowseForFolder("Save files to...", startDir, true);
            if (!Directory.Exists(savePath))
            {
                return string.Empty;
            }

            return savePath;
        }

        /// <summary>
        /// A call with no text adds a blank line, used as a separator between records and before
        /// the header.
        /// </summary>
        private void AddToLog(string msg = "")
        {
            _activeLog.AppendLine(msg);
        }

        #endregion

        #endregion
    }
}

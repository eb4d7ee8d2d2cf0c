/*
 * Edits the logo preference, whose value stores the id of a blob record that holds the image
 * bytes. LoadData fetches the preference and loads the blob for that id. When there is no blob or
 * it has no data, it uses a default logo from the blob service, then deep-copies both objects as
 * cancel snapshots. The browse and delete commands change only the in-memory blob and flag the
 * page dirty. SaveChanges then updates or deletes the blob record before writing the preference,
 * and CancelChanges copies both snapshots back over the live objects.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.IO;
using AgileObjects.AgileMapper.Extensions;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceLogoViewModel : MtViewModelBase
    {
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private readonly IDirectoryService _directorySvc;
        /// <summary>
        /// Supplies the default logo and reads image files into bytes.
        /// </summary>
        private readonly IBlobService _imageSvc;
        private UserPreferenceDto _userPreference;
        private UserPreferenceDto _originalUserPreference;
        /// <summary>
        /// Blob shown and edited on the page; a null BlobData marks the logo for deletion when
        /// saving.
        /// </summary>
        private BlobDataDto _logoBlobDto;
        private BlobDataDto _originalLogoBlobDto;

        #region constructors
        public PreferenceLogoViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings, IDirectoryService directorySvc, IBlobService blobService) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _directorySvc = directorySvc;
            _imageSvc = blobService;
            _currentDisplayTypeEnum = _preferenceSettings.DisplayTypeId.GetEnumById<PreferenceDisplayType>();
        }
        #endregion
        #region public properties
        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        public BlobDataDto LogoBlobDto
        {
            get => _logoBlobDto;
            set => SetValue(ref _logoBlobDto, value);
        }
        #endregion

        #region methods

        protected override IResult OnInitialize(object[] args)
        {
            var result = LoadData();
            if (result.IsError)
            {
                return result;
            }
     
            // Removing before adding keeps a single subscription even if OnInitialize runs again.
            UserPreference.OnIsDirtyChanged -= UserPreferenceOnOnIsDirtyChanged;
            UserPreference.OnIsDirtyChanged += UserPreferenceOnOnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                // Cleared first, so a blob from an earlier load never survives a reload whose
                // value has no usable id.
                LogoBlobDto = null;
                //get preference
                var preferenceValue = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                if (preferenceValue != Preference.None)
                {
                    UserPreference = DataSvc.GetPreference(preferenceValue);
                    if (!string.IsNullOrEmpty(UserPreference.PreferenceValue))
                    {
                        //try to get blob for id
                        var success = int.TryParse(UserPreference.PreferenceValue, out var id);
                        if (success)
                        {
                            LogoBlobDto = DataSvc.Get<BlobDataDto>(id);
                        }
                        UserPreference.SetClean();
                    }

                    //ensure blob exists
                    if (LogoBlobDto?.BlobData == null)
                    {
                        // A missing blob, or one without data, is replaced by the default logo,
                        // and the page is reported modified so the default can be saved.
                        LogoBlobDto = _imageSvc.CreateDefaultLogo();
                        SendDirtyMessage(true);

                    }

                    // Snapshots of the preference and the logo blob, used by CancelChanges to
                    // roll back both.
                    _originalUserPreference = UserPreference.DeepClone();
                    _originalLogoBlobDto = LogoBlobDto?.DeepClone();

                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            return new Ok();
        }
        public bool SaveChanges()
        {
            //save blob
            IResult blobResult;
            // Null bytes, set by DeleteLogoImage, delete the blob record and clear the preference
            // value. Otherwise the blob is updated and its id is stored as text: BlobDataId 17
            // becomes "17", which LoadData parses back.
            if (LogoBlobDto.BlobData == null)
            {
                blobResult = DataSvc.Delete(LogoBlobDto);
                UserPreference.PreferenceValue = null;
            }
            else
            {
                blobResult = DataSvc.Update(LogoBlobDto);
                UserPreference.PreferenceValue = LogoBlobDto.BlobDataId.ToString();
            }

            if (blobResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(blobResult);
                return false;
            }

            //save preference
            var saveResult = DataSvc.SetPreference(UserPreference);
            if (saveResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(saveResult);
                return false;
            }

            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = UserPreference.DeepClone();
            _originalLogoBlobDto = LogoBlobDto?.DeepClone();
            SendDirtyMessage(false);
            return true;
        }
        public void CancelChanges()
        {
            _originalUserPreference.Map().Over(UserPreference);
            // When there is no blob snapshot, the current blob is left as it is.
            _originalLogoBlobDto?.Map().Over(LogoBlobDto);
            SendDirtyMessage(false);
        }
        #endregion

        #region button commands
        public void BrowseForLogoImage()
        {
            //get directory
            string currentDir;
            try
            {
                // A value with no directory part, such as a stored numeric id, gives an empty
                // directory. That, or a folder that does not exist, falls back to the app's
                // documents folder.
                currentDir = Path.GetDirectoryName(UserPreference.PreferenceValue);
                if (!Directory.Exists(currentDir)) currentDir = ApplicationService.MyDocumentsAppDirectory;
            }
            catch (Exception)
            {
                // Log it
                Log.Warn("Saved report logo preference value was not valid.");
                currentDir = ApplicationService.MyDocumentsAppDirectory;
            }
         
            //show explorer window
            var dir = _directorySvc.BrowseForFileOpen("Choose Logo File", _directorySvc.ImageFilter, currentDir);

            //check for file
            var fileExists = File.Exists(dir);
            if (fileExists)
            {
                var byteArray = _imageSvc.FileToByteArray(dir);
                // Only the in-memory blob changes here; nothing is written until SaveChanges.
                LogoBlobDto.BlobData = byteArray;
                LogoBlobDto.BlobDataTypeId = (sbyte) BlobDataType.UserImage;

                // The extension is stored without its dot: "C:\img\logo.png" gives ".png", which
                // becomes "png".
                var fileType = Path.GetExtension(dir);
                fileType = fileType.Remove(0, 1);
                LogoBlobDto.FileType = fileType;
                SendDirtyMessage(true);
            }
        }

        public void DeleteLogoImage()
        {
            // Returns without change when the confirmation is declined. Otherwise only the bytes
            // are cleared, and SaveChanges later deletes the record.
            var result = InputSvc.DeleteLogo();
            if (!result) return;
            LogoBlobDto.BlobData = null;
            SendDirtyMessage(true);

        }


        #endregion

        #region private methods

        private void UserPreferenceOnOnIsDirtyChanged(object sender, bool e)
        {
            SendDirtyMessage(e);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }
        #endregion
    }

}

/*
 * Removes one bad address from the email fields of matching records, taking the address from
 * SettingsDto.EmailAddress or, when that is empty, from each line of a chosen text file.
 * OnInitialize snapshots the settings for CancelChanges and turns the settings' dirty flag into
 * OnEditModeChanged events, and SaveChanges runs the removal and then marks the settings clean.
 * ProcessRemovals fetches the target records, strips the address with CleanEmailAddress, writes
 * each record back through UpdateAddress and reports the count in UpdateResultText.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;

using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

#endregion

namespace prironor.Client.Common.ViewModels.Email
{
    public class RemoveEmailAddressViewModel : MtViewModelBase
    {
        #region Private Fields

        private readonly IDirectoryService _directorySvc;

        private RemoveEmailAddressSettingsDto _originalSettingsDto;
        private bool _isEditMode;
        private string _updateResultText;

        #endregion

        public RemoveEmailAddressSettingsDto SettingsDto { get; set; }

        #region Public Properties

        public string UpdateResultText
        {
            get => _updateResultText;
            set => SetValue(ref _updateResultText, value, false);
        }

        #endregion

        #region Constructor

        public RemoveEmailAddressViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc)
            : base(svcPkg)
        {
            _directorySvc = directorySvc;

            // The comment prefix starts as "Not Valid: " and is copied onto every updated record.
            SettingsDto = new RemoveEmailAddressSettingsDto { AdditionalCommentText = "Not Valid: " };
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        protected override IResult OnInitialize(object[] args)
        {
            SettingsDto.SetClean();
            // The deep clone is the state CancelChanges restores, so it must be taken after
            // SetClean and before any edits.
            _originalSettingsDto = Mapper.DeepClone(SettingsDto);
            SettingsDto.OnIsDirtyChanged += (sender, b) =>
                                        {
                                            // Raises the event only when the dirty flag actually
                                            // changes, so repeated notifications with the same
                                            // value stay silent.
                                            if (_isEditMode != b)
                                            {
                                                _isEditMode = b;
                                                OnEditModeChanged?.Invoke(this, new EditModeChangedEventArgs(_isEditMode));
                                            }
                                        };
            return new Ok();
        }

        public void GetAddressFile()
        {
            List<FileFilterDto> fileFilter = _directorySvc.TxtFilter;
            string initDir = _directorySvc.GetLastImportDirectory();
            // Falls back to the application's My Documents directory when the remembered directory
            // no longer exists.
            if (!Directory.Exists(initDir))
                initDir = ApplicationService.MyDocumentsAppDirectory;

            string selFile = _directorySvc.BrowseForFileOpen(null, fileFilter, initDir);
            // File.Exists is false for a null or cancelled selection, so the settings and the
            // remembered directory change only when a real file is picked.
            if (File.Exists(selFile))
            {
                _directorySvc.SetLastImportDirectory(Path.GetFullPath(selFile));
                SettingsDto.EmailAddressFile = selFile;
            }
        }

        public void SaveChanges()
        {
            ProcessRemovals();
            // Runs even when an update failed partway through ProcessRemovals.
            SettingsDto.SetClean();
        }

        public void CancelChanges()
        {
            _originalSettingsDto.Map().Over(SettingsDto);
        }

        #endregion

        #region private methods

        private void ProcessRemovals()
        {
            int count = 0;
            // Blanks the result text first; it stays blank if any update fails, because the loop
            // returns before SetResult(count).
            SetResult();
            List<RemoveEmailAddressTargetDto> targetList = GetRemoveList();
            if (targetList == null)
            {
                SetResult(0);
                return;
            }

            foreach (RemoveEmailAddressTargetDto targetDto in targetList)
            {
                string newEmail = CleanEmailAddress(targetDto.CurrentEmailAddress, targetDto.RemovedAddress);
                // Stops at the first failed update: with three targets and the second failing, one
                // record is already changed but no count is shown.
                if (!UpdateAddress(targetDto, newEmail))
                    return;

                count++;
            }

            SetResult(count);
        }

        private List<RemoveEmailAddressTargetDto> GetRemoveList()
        {
            List<RemoveEmailAddressTargetDto> targetList;
            // A single address in EmailAddress takes priority; the file is read only when it is
            // empty.
            if (!string.IsNullOrEmpty(SettingsDto.EmailAddress))
            {
                //Single Record
                targetList = DataSvc.GetCollection<RemoveEmailAddressTargetDto>(SettingsDto.EmailAddress, 3)?.ToList();

            }
            else
            {
                //From File
                targetList = new List<RemoveEmailAddressTargetDto>();
                IEnumerable<string> fileLines;
                try
                {
                    fileLines = File.ReadLines(SettingsDto.EmailAddressFile);
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleException(ex);
                    // An unreadable file yields an empty list, which ProcessRemovals reports as
                    // "Updated: 0".
                    return targetList;
                }
                foreach (string emailAddress in fileLines)
                {
                    // Only empty lines are skipped; lines are not trimmed, so whitespace-only or
                    // padded lines are still queried.
                    if(string.IsNullOrEmpty(emailAddress)) continue;
                    var dbResult = DataSvc.GetCollection<RemoveEmailAddressTargetDto>(emailAddress, 3);
                    if(dbResult.Any())
                        targetList.AddRange(dbResult.ToList());
                }
            }
                        
            // An empty result becomes null so the caller takes its early "Updated: 0" path.
            if (targetList == null || !targetList.Any())
                targetList = null;

            return targetList;
        }

        private static string CleanEmailAddress(string currentEmail, string badAddress)
        {
            var seps = new char[] { ',', ';', ':' };

            // A field that holds only the bad address, compared case-insensitively in the current
            // culture, is cleared to null.
            if (currentEmail.Equals(badAddress, StringComparison.CurrentCultureIgnoreCase))
                return null;

            // Spaces become separators, so "a;b c" splits into "a", "b" and "c"; removing "c" then
            // joins the rest to "a, b".
            currentEmail = currentEmail.Replace(" ", ",");

            List<string> splitUpEmail = currentEmail.Split(seps, StringSplitOptions.RemoveEmptyEntries).ToList();

            splitUpEmail.RemoveAll(p => p.Trim().Equals(badAddress, StringComparison.CurrentCultureIgnoreCase));

            string emailAddress = string.Join(", ", splitUpEmail.ToArray());

            // If every entry was the bad address, the result is null rather than an empty string.
            if (string.IsNullOrWhiteSpace(emailAddress))
                emailAddress = null;

            return emailAddress;

        }

        private bool UpdateAddress(RemoveEmailAddressTargetDto targetDto, string newEmail)
        {
            targetDto.NewEmailAddress = newEmail;
            targetDto.IsMoveToComments = SettingsDto.MoveToComments;
            targetDto.AdditionalCommentText = SettingsDto.AdditionalCommentText;

            // The target carries the new address plus the move-to-comments flag and the comment
            // text taken from the settings.
            IResult dbResult = DataSvc.Update(targetDto);
            if (dbResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(dbResult);
                return false;
            }
            return true;

        }

        private void SetResult(int? count = null)
        {
            UpdateResultText = count == null ? string.Empty : $"Updated: {count.Value}";
        }

        #endregion

        #region Events

        public event EventHandler<EditModeChangedEventArgs> OnEditModeChanged;

        #endregion
    }
}

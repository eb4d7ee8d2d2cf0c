/*
 * OnInitialize loads the delimiter list and three import-type lists, takes a snapshot of the
 * settings, then mirrors the settings into the bindable properties through LoadFromSettings. After
 * that, each setter writes into the settings object and re-raises IsReadyForNextStep. The three
 * kind flags and the three type selections all feed SetImportType, which resolves one ImportType.
 * CancelChanges restores the snapshot and reloads. The lists must be loaded first, because
 * LoadFromSettings searches them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Import
{
    /// <summary>
    /// First step of the import wizard: the import file, its delimiter, and the kind of data
    /// (member, group or activity, then the type of data within it). Every choice is written
    /// straight into the shared import settings.
    /// </summary>
    public class ImportGeneralViewModel : MtViewModelBase
    {
        #region declarations

        private readonly IDirectoryService _directorySvc;
        /// <summary>
        /// This object is never replaced, only its properties are written, so whoever passed it in
        /// sees every choice made here.
        /// </summary>
        private readonly ImportGeneralSettingsDto _generalSettings;

        // The settings as they were when the step opened, for CancelChanges.
        private string _originalImportFilePath;
        private char _originalDelimiter;
        private ImportTypeDto _originalImportType;

        private string _selectedImportFile;
        private BindingList<ImportDelimiterDto> _delimiterList;
        private ImportDelimiterDto _selectedDelimiter;

        private bool _isMemberImport;
        private bool _isGroupImport;
        private bool _isActivityImport;

        private BindingList<ImportTypeDto> _memberImportTypes;
        private BindingList<ImportTypeDto> _groupImportTypes;
        private BindingList<ImportTypeDto> _activityImportTypes;
        private ImportTypeDto _selectedMemberImport;
        private ImportTypeDto _selectedGroupImport;
        private ImportTypeDto _selectedActivityImport;

        #endregion

        #region constructor

        public ImportGeneralViewModel(VmServicePkg svcPkg, ImportGeneralSettingsDto importSettings, IDirectoryService directorySvc)
            : base(svcPkg)
        {
            _generalSettings = importSettings;
            _directorySvc = directorySvc;
        }

        #endregion

        #region bindable properties

        public ImportGeneralSettingsDto GeneralSettings => _generalSettings;

        public string SelectedImportFile
        {
            get => _selectedImportFile;
            set
            {
                SetValue(ref _selectedImportFile, value);
                // This write happens even during LoadFromSettings, because only SetImportType
                // checks IsInitializing.
                _generalSettings.ImportFilePath = value;
                RaisePropertyChanged(nameof(IsReadyForNextStep));
            }
        }

        public BindingList<ImportDelimiterDto> DelimiterList
        {
            get => _delimiterList;
            set => SetValue(ref _delimiterList, value);
        }

        public ImportDelimiterDto SelectedDelimiter
        {
            get => _selectedDelimiter;
            set
            {
                SetValue(ref _selectedDelimiter, value);
                if (value != null)
                {
                    // A null delimiter leaves the previous delimiter in the settings. Next still
                    // turns off, because IsReadyForNextStep checks SelectedDelimiter.
                    _generalSettings.Delimiter = value.DelimiterChar;
                    _generalSettings.DelimiterName = value.DisplayName;
                }
                RaisePropertyChanged(nameof(IsReadyForNextStep));
            }
        }

        /// <summary>
        /// The three kinds of data exclude one another: turning one on turns the other two off.
        /// </summary>
        public bool IsMemberImport
        {
            get => _isMemberImport;
            set
            {
                // Setting true drives the other two setters, each of which calls SetImportType,
                // and this call settles the final type. Setting false turns only this flag off, so
                // all three can end up off, which makes ImportType null.
                SetValue(ref _isMemberImport, value);
                if (value)
                {
                    IsGroupImport = false;
                    IsActivityImport = false;
                }
                SetImportType();
            }
        }

        public bool IsGroupImport
        {
            get => _isGroupImport;
            set
            {
                SetValue(ref _isGroupImport, value);
                if (value)
                {
                    IsMemberImport = false;
                    IsActivityImport = false;
                }
                SetImportType();
            }
        }

        public bool IsActivityImport
        {
            get => _isActivityImport;
            set
            {
                SetValue(ref _isActivityImport, value);
                if (value)
                {
                    IsMemberImport = false;
                    IsGroupImport = false;
                }
                SetImportType();
            }
        }

        public BindingList<ImportTypeDto> MemberImportTypes
        {
            get => _memberImportTypes;
            set => SetValue(ref _memberImportTypes, value);
        }

        public BindingList<ImportTypeDto> GroupImportTypes
        {
            get => _groupImportTypes;
            set => SetValue(ref _groupImportTypes, value);
        }

        public BindingList<ImportTypeDto> ActivityImportTypes
        {
            get => _activityImportTypes;
            set => SetValue(ref _activityImportTypes, value);
        }

        public ImportTypeDto SelectedMemberImport
        {
            get => _selectedMemberImport;
            set
            {
                SetValue(ref _selectedMemberImport, value);
                // The result depends only on the kind that is on, so changing the type of a kind
                // that is off leaves ImportType as it was.
                SetImportType();
            }
        }

        public ImportTypeDto SelectedGroupImport
        {
            get => _selectedGroupImport;
            set
            {
                SetValue(ref _selectedGroupImport, value);
                SetImportType();
            }
        }

        public ImportTypeDto SelectedActivityImport
        {
            get => _selectedActivityImport;
            set
            {
                SetValue(ref _selectedActivityImport, value);
                SetImportType();
            }
        }

        /// <summary>
        /// Next is allowed once a file and a delimiter are chosen and the kind of data that is on
        /// has a type selected.
        /// </summary>
        public bool IsReadyForNextStep => !string.IsNullOrEmpty(SelectedImportFile)
                                          && SelectedDelimiter != null
                                          && _generalSettings.ImportType != null;

        #endregion

        #region overrides

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                SetBusyOn(false);
                // The four lists load inside one try. The first failure returns a DbError and
                // skips the snapshot and LoadFromSettings, while finally still turns busy off.
                DelimiterList = DataSvc.GetCollection<ImportDelimiterDto>();
                MemberImportTypes = DataSvc.GetCollection<ImportTypeDto>(WorkspaceTypeEnum.Individuals);
                GroupImportTypes = DataSvc.GetCollection<ImportTypeDto>(WorkspaceTypeEnum.Organizations);
                ActivityImportTypes = DataSvc.GetCollection<ImportTypeDto>(WorkspaceTypeEnum.Activities);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }
            finally
            {
                SetBusyOff();
            }

            // The snapshot comes before LoadFromSettings, which can write the default delimiter
            // into the settings. A delimiter of '\0' is kept as '\0', so a cancel picks the
            // default again.
            _originalImportFilePath = _generalSettings.ImportFilePath;
            _originalDelimiter = _generalSettings.Delimiter;
            _originalImportType = _generalSettings.ImportType;

            LoadFromSettings();
            return new Ok();
        }

        #endregion

        #region methods

        /// <summary>
        /// Asks for the import file; the folder it is in is remembered for the next import.
        /// </summary>
        public void ChooseFile()
        {
            // A null or empty return, as when the dialog is cancelled, changes nothing, not even
            // the remembered folder.
            var file = _directorySvc.BrowseForFileOpen("Choose Import File", _directorySvc.ImportFilter, _directorySvc.GetLastImportDirectory());
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            // For a file "C:\data\members.csv" the folder "C:\data" is remembered.
            _directorySvc.SetLastImportDirectory(Path.GetDirectoryName(file));
            SelectedImportFile = file;
        }

        /// <summary>
        /// Puts the settings back as they were when the step opened.
        /// </summary>
        public void CancelChanges()
        {
            // DelimiterName is not in the snapshot. It is rewritten when LoadFromSettings selects
            // a delimiter that matches.
            _generalSettings.ImportFilePath = _originalImportFilePath;
            _generalSettings.Delimiter = _originalDelimiter;
            _generalSettings.ImportType = _originalImportType;
            LoadFromSettings();
        }

        #endregion

        #region privates

        /// <summary>
        /// Shows the choices held in the settings; without a delimiter the list's default is used.
        /// </summary>
        private void LoadFromSettings()
        {
            // The type is read before any setter below runs and is written back at the end, so the
            // settings keep it through the property changes.
            var importType = _generalSettings.ImportType;
            var delimiter = _generalSettings.Delimiter;

            IsInitializing = true;
            try
            {
                SelectedImportFile = _generalSettings.ImportFilePath;
                // A delimiter of ',' selects the comma entry. '\0' means none was chosen and is
                // excluded by the second condition, so the IsDefault entry is used, or null if
                // there is none.
                SelectedDelimiter = DelimiterList.FirstOrDefault(p => p.DelimiterChar == delimiter && delimiter != default(char))
                                    ?? DelimiterList.FirstOrDefault(p => p.IsDefault);

                // Entries are matched by DataValueProperty rather than by reference, so a type
                // held in the settings still finds its entry in the lists just loaded.
                SelectedMemberImport = MemberImportTypes.FirstOrDefault(p => p.DataValueProperty == importType?.DataValueProperty);
                SelectedGroupImport = GroupImportTypes.FirstOrDefault(p => p.DataValueProperty == importType?.DataValueProperty);
                SelectedActivityImport = ActivityImportTypes.FirstOrDefault(p => p.DataValueProperty == importType?.DataValueProperty);
                // Each flag follows whether its list matched. If several lists matched, the last
                // one set to true wins: member and group both matching leave only group on.
                IsMemberImport = SelectedMemberImport != null;
                IsGroupImport = SelectedGroupImport != null;
                IsActivityImport = SelectedActivityImport != null;
            }
            finally
            {
                IsInitializing = false;
            }

            // The captured type is restored, then Next is re-evaluated once, now that
            // IsInitializing is cleared.
            _generalSettings.ImportType = importType;
            RaisePropertyChanged(nameof(IsReadyForNextStep));
        }

        /// <summary>
        /// The import type is the selected type of whichever kind of data is on.
        /// </summary>
        private void SetImportType()
        {
            // During LoadFromSettings the flags pass through in-between states, such as all off,
            // which would otherwise write a null or wrong type into the settings.
            if (IsInitializing)
            {
                return;
            }

            // With group on and a group type selected, ImportType is that type. With group on but
            // no selection it is null, which keeps Next disabled.
            _generalSettings.ImportType = IsMemberImport ? SelectedMemberImport
                : IsGroupImport ? SelectedGroupImport
                : IsActivityImport ? SelectedActivityImport
                : null;
            RaisePropertyChanged(nameof(IsReadyForNextStep));
        }

        #endregion
    }
}

/*
 * Edits which database profile, if any, the login uses automatically, as one editor inside the
 * Preferences window. LoadData fetches the LoginDto and keeps a deep copy for cancelling. It then
 * adds a "(None)" entry at the top of the profile list and selects the profile whose name matches
 * AutoProfileName. Choosing a profile writes its name back to AutoProfileName. Dirty changes on
 * LoginData, and the outcome of save and cancel, are sent as PreferenceModifiedMessage so the
 * window can track unsaved edits. OnInitialize has to run first, because every other method uses
 * LoginData.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;
using prironor.Shared.Helpers;
using prironor.Shared.Results;
using prironor.Enum;
using System.ComponentModel;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceAutoLoginViewModel : MtViewModelBase
    {
        #region Fields

        private BindingList<PreferenceOptionDto> _masterOptionList;
        private LoginDto _loginData;
        private DatabaseProfileDto _selectedDatabaseProfile;
        /// <summary>
        /// Deep copy that CancelChanges maps back over LoginData. The copy taken at load is made
        /// before the "(None)" entry is added, so its profile list lacks that entry.
        /// </summary>
        private LoginDto _originalLoginData;
        
        #endregion

        #region Constructor

        public PreferenceAutoLoginViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The master option list
        /// </summary>
        public BindingList<PreferenceOptionDto> MasterOptionList
        {
            get => _masterOptionList;
            set => SetValue(ref _masterOptionList, value, false, nameof(MasterOptionList));
        }

        public LoginDto LoginData
        {
            get => _loginData;
            set => SetValue(ref _loginData, value);
        }

        public DatabaseProfileDto SelectedDatabaseProfile
        {
            get => _selectedDatabaseProfile;
            set
            {
                SetValue(ref _selectedDatabaseProfile, value);

                // A null selection, or a profile with an empty DatabaseFolder, clears
                // AutoProfileName; otherwise the profile's name is stored. This runs on every
                // assignment, even when the value is unchanged.
                if (_selectedDatabaseProfile == null || string.IsNullOrEmpty(_selectedDatabaseProfile.DatabaseFolder))
                    LoginData.AutoProfileName = string.Empty;
                else
                    LoginData.AutoProfileName = _selectedDatabaseProfile.ProfileName;
            }
        }

        #endregion

        #region Implementation

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
                return result;

            // Removing the handler before adding it keeps a single subscription if OnInitialize
            // runs again for the same LoginData object.
            LoginData.OnIsDirtyChanged -= LoginData_OnIsDirtyChanged;
            LoginData.OnIsDirtyChanged += LoginData_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                LoginData = DataSvc.Get<LoginDto>();
                _originalLoginData = Mapper.DeepClone(LoginData);
                // SetListSelections searches for this "(None)" name when AutoProfileName is empty,
                // so the entry gives that case something to select.
                DropDownSvc.AddListItem(LoginData.DatabaseProfiles, "(None)", 
                    string.Empty, true, DropdownListPosition.Top);

                SetListSelections();

                // SetListSelections goes through the SelectedDatabaseProfile setter, which writes
                // AutoProfileName. SetClean then marks the loaded state as unchanged, so opening
                // the screen is not an edit.
                LoginData.SetClean();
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
            IResult result = DataSvc.Update(LoginData);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }
            
            // The snapshot is refreshed only after a successful update. On failure the error goes
            // to ExceptionSvc, false is returned, and Cancel still returns to the last saved
            // state.
            _originalLoginData = Mapper.DeepClone(LoginData);
            SendDirtyMessage(false);

            return true;
        }

        public void CancelChanges()
        {
            // The list shown (with its "(None)" entry) stays, and shows the profile put back.
            var profiles = LoginData.DatabaseProfiles;
            Mapper.Map(_originalLoginData).Over(LoginData);
            LoginData.DatabaseProfiles = profiles;
            SetListSelections();
            SendDirtyMessage(false);
        }

        private void LoginData_OnIsDirtyChanged(object sender, bool isDirty)
        {
            SendDirtyMessage(isDirty);
        }
        
        private void SendDirtyMessage(bool isDirty)
        {
            // Reports its changes as the Custom display type (an editor of its own), the type the
            // Preferences window shows it under, so that its changes enable Save there.
            Messenger.Default.Send(new PreferenceModifiedMessage(PreferenceDisplayType.Custom, isDirty));
        }

        private void SetListSelections()
        {
            // Example: AutoProfileName "" gives "(None)", which selects the entry added in
            // LoadData. A name that no profile has leaves the selection null, and the setter then
            // clears AutoProfileName.
            string matchProfileName = string.IsNullOrEmpty(LoginData.AutoProfileName)
                ? "(None)"
                : LoginData.AutoProfileName;
            
            SelectedDatabaseProfile = LoginData.DatabaseProfiles
                .FirstOrDefault(p => p.ProfileName == matchProfileName);
        }

        #endregion
    }
}

/*
 * Loads the preference categories and definitions for the running application type and splits the
 * visible preferences into top-level parents and their children. When a valid license is applied,
 * the license preference is removed before the split. It also keeps two member-id preferences from
 * being active at once: saving a non-empty members id prefix turns the numeric member id flag off,
 * and switching the numeric flag on clears the prefix. Each handler reacts to the
 * PreferenceSavedMessage sent with its preference id as the token.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferencesViewModel : MtViewModelBase
    {
        private readonly ILicenseHelperService _licenseHelperSvc;
        private BindingList<PreferenceCategoryDto> _categoryList;
        /// <summary>
        /// Unfiltered load result. Hidden preferences stay here for GetHiddenPreferences, while
        /// visible ones are copied into the parent and child lists.
        /// </summary>
        private BindingList<PreferenceDto> _allPreferenceList;
        private BindingList<PreferenceDto> _parentPreferenceList;
        private BindingList<PreferenceDto> _childPreferenceList;

        public PreferencesViewModel(VmServicePkg svcPkg, ILicenseHelperService licenseHelperSvc) : base(svcPkg)
        {
            _licenseHelperSvc = licenseHelperSvc;

            // Registering by token means only saves of these two preference ids reach the
            // handlers.
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)Preference.DefaultMembersIdPrefix,
                ProcessMembersIdPrefixChange);

            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)Preference.MiscNumericMemId,
                ProcessNumericMemIdChange);
        }

        public BindingList<PreferenceCategoryDto> CategoryList 
        {
            get => _categoryList;
            set => SetValue(ref _categoryList, value);
        }

        public BindingList<PreferenceDto> ParentPreferenceList
        {
            get => _parentPreferenceList;
            set => SetValue(ref _parentPreferenceList, value);
        }

        public BindingList<PreferenceDto> ChildPreferenceList
        {
            get => _childPreferenceList;
            set => SetValue(ref _childPreferenceList, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = LoadData();
            if (result.IsError) return result;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                int appType = (int)ApplicationService.ApplicationType;
                CategoryList = DataSvc.GetCollection<PreferenceCategoryDto>(appType);
                _allPreferenceList = DataSvc.GetCollection<PreferenceDto>(appType);

                //---If we have a valid license...remove the license prefs
                CheckValidLicense();

                // A preference is a parent when it names itself as parent. Id 5 with parent 5 goes
                // to ParentPreferenceList, id 7 with parent 5 goes to ChildPreferenceList, and
                // invisible preferences go to neither.
                ParentPreferenceList = new BindingList<PreferenceDto>(_allPreferenceList.Where(p=>p.IsVisible && p.PreferenceId == p.ParentPreferenceId).ToList());
                ChildPreferenceList = new BindingList<PreferenceDto>(_allPreferenceList.Where(p => p.IsVisible && p.PreferenceId != p.ParentPreferenceId).ToList());
            }
            catch (Exception e)
            {
                // Any failure, including one in the license check, returns DbError and keeps any
                // lists assigned before it.
                return new DbError(e);
            }
            return new Ok();
        }

        public PreferenceDto GetHiddenPreferences(Preference prefEnum) 
        {
            // Returns null when the preference is visible or absent, which includes the license
            // preference once CheckValidLicense has removed it.
            return _allPreferenceList.FirstOrDefault(p => p.IsVisible == false && p.PreferenceId == (int)prefEnum);
        }

        /// <summary>
        /// Get the value of the AutoSave preference.
        /// </summary>
        public bool GetAutoSaveSetting()
        {
            // Read from DataSvc on each call, not from the lists loaded here.
            var pref = DataSvc.GetPreference(Preference.AutoSave);
            return pref.BoolValueDisplay;
        }

        #region Helpers
        private void CheckValidLicense()
        {
            if (_licenseHelperSvc.IsValidLicenseApplied)
            {
                PreferenceDto licPref = _allPreferenceList.FirstOrDefault(p => p.PreferenceId == (int)Preference.ExtLicense);
                // Only the first matching entry is removed.
                if (licPref != null) _allPreferenceList.Remove(licPref);
            }
        }

        private void ProcessMembersIdPrefixChange(PreferenceSavedMessage msg)
        {
            //---Check that the pref is not empty
            if (!string.IsNullOrEmpty(msg.UserPreference.PreferenceValue))
            {
                // Runs only for a non-empty prefix; clearing the prefix leaves the numeric setting
                // alone.
                UserPreferenceDto numericMemIdPref = DataSvc.GetPreference(Preference.MiscNumericMemId);
                if (numericMemIdPref != null)
                {
                    // Saves only when the flag is currently true, so an already-off flag causes no
                    // write.
                    if (numericMemIdPref.BoolValueDisplay != false)
                    {
                        numericMemIdPref.BoolValueDisplay = false;
                        // This handler sends no PreferenceSavedMessage itself; it saves straight
                        // through DataSvc.
                        DataSvc.SetPreference(numericMemIdPref);
                    }
                }
            }
        }

        private void ProcessNumericMemIdChange(PreferenceSavedMessage msg)
        {
            // Turning the numeric setting off changes nothing.
            if (msg.UserPreference.BoolValueDisplay)
            {
                UserPreferenceDto membersIdPref = DataSvc.GetPreference(Preference.DefaultMembersIdPrefix);
                if (membersIdPref == null || string.IsNullOrEmpty(membersIdPref.PreferenceValue))
                {
                    //---if the MemberIdPrefix pref is already empty do nothing
                    return;
                }
                // The prefix is cleared by setting it to null, not to an empty string.
                membersIdPref.PreferenceValue = null;
                DataSvc.SetPreference(membersIdPref);
            }
        }

        #endregion
    }
}

/*
 * Edits four to-do grid include flags (members, groups, future, complete) that live as preference
 * records inside a view-data object handed in by the caller. OnInitialize reads each flag from the
 * data service into its property and then deep-clones the view data as a snapshot. Each flag
 * setter writes the new value into the matching preference record, and IsAnyDirty reports whether
 * any record is now dirty. SaveChanges sends the dirty records to the data service, while
 * CancelChanges copies the snapshot back over the view data.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.DataAccess;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Exceptions.CatchAndReport;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Common.ViewModels.ToDo
{
    public class GeneralToDoGridSettingsViewModel : MtViewModelBase
    {
        #region Fields

        /// <summary>
        /// The caller owns this object; the setters, SaveChanges and CancelChanges all write into
        /// this same instance, so the caller sees every change made here.
        /// </summary>
        readonly ViewDataToDoGridPreferenceDto _viewData;
        /// <summary>
        /// Deep copy taken at the end of a successful OnInitialize; CancelChanges maps it back over
        /// _viewData.
        /// </summary>
        ViewDataToDoGridPreferenceDto _originalViewData;
        bool _isIncludeMembers;
        bool _isIncludeGroups;
        bool _isIncludeFuture;
        bool _isIncludeComplete;

        #endregion
        #region Constructors

        public GeneralToDoGridSettingsViewModel(VmServicePkg svcPkg, ViewDataToDoGridPreferenceDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Has no backing field; each flag setter raises change notification for it after writing a
        /// record, so bindings re-read it then.
        /// </summary>
        public bool IsAnyDirty => _viewData.PreferenceDtoList.Exists(p => p.IsDirty);

        public bool IsIncludeMembers
        {
            get => _isIncludeMembers;
            set
            {
                SetValue(ref _isIncludeMembers, value, false, nameof(IsIncludeMembers));
                // While IsInitializing is true only the field changes; no preference record is
                // written and IsAnyDirty is not raised.
                if (IsInitializing) return;

                var record = _viewData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.TodIncludeMembers);
                // With no matching record the flag still changes on screen, but nothing is marked
                // for saving.
                if (record == null) return;
                
                // Writing the display value is what lets the record report IsDirty, which
                // SaveChanges then picks up.
                record.BoolValueDisplay = value;
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }
        public bool IsIncludeGroups
        {
            get => _isIncludeGroups;
            set
            {
                SetValue(ref _isIncludeGroups, value, false, nameof(IsIncludeGroups));
                if (IsInitializing) return;

                var record = _viewData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.TodIncludeGroups);
                if (record == null) return;

                record.BoolValueDisplay = value;
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }
        public bool IsIncludeFuture
        {
            get => _isIncludeFuture;
            set
            {
                SetValue(ref _isIncludeFuture, value, false, nameof(IsIncludeFuture));
                if (IsInitializing) return;

                var record = _viewData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.TodIncludeFuture);
                if (record == null) return;

                record.BoolValueDisplay = value;
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }
        public bool IsIncludeComplete
        {
            get => _isIncludeComplete;
            set
            {
                SetValue(ref _isIncludeComplete, value, false, nameof(IsIncludeComplete));
                if (IsInitializing) return;

                var record = _viewData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.TodIncludeComplete);
                if (record == null) return;

                record.BoolValueDisplay = value;
                RaisePropertyChanged(nameof(IsAnyDirty));
            }
        }

        #endregion
        #region Init

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // The flags come from DataSvc.GetPreference rather than from _viewData; an
                // exception from any of the four calls becomes an AppError and skips the snapshot
                // below.
                IsIncludeMembers = DataSvc.GetPreference(Preference.TodIncludeMembers).BoolValueDisplay;
                IsIncludeGroups = DataSvc.GetPreference(Preference.TodIncludeGroups).BoolValueDisplay;
                IsIncludeFuture = DataSvc.GetPreference(Preference.TodIncludeFuture).BoolValueDisplay;
                IsIncludeComplete = DataSvc.GetPreference(Preference.TodIncludeComplete).BoolValueDisplay;
            }
            catch (Exception ex)
            {
                return new AppError(ex);
            }

            // Taken only after all four flags load, so _originalViewData stays null when
            // initialization failed.
            _originalViewData = Mapper.DeepClone(_viewData);

            return new Ok();
        }

        #endregion
        #region Actions

        public bool SaveChanges()
        {
            // Only dirty records are sent. The first failed SetPreference is reported and the
            // method returns false, while records already saved earlier in the loop stay stored.
            foreach (var dto in _viewData.PreferenceDtoList.Where(p => p.IsDirty))
            {
                var result = DataSvc.SetPreference(dto);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                // Set after each successful save, so the caller can tell something was stored even
                // if a later save fails; with no dirty records the method returns true without
                // setting it.
                _viewData.ChangesMade = true;
            }

            return true;
        }
        public void CancelChanges()
        {
            // AgileMapper's Map().Over copies the snapshot's values onto the existing _viewData
            // object instead of replacing it, so the caller's reference keeps seeing the restored
            // values.
            _originalViewData.Map().Over(_viewData);
        }

        #endregion
    }
}

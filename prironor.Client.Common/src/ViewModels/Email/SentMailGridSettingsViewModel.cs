/*
 * Edits the from and to dates that filter the sent-mail grid, which are kept as two user
 * preferences in the shared view data. Initialize reads the dates through DataSvc.GetPreference.
 * Each later change is written as an SQL date string into the matching preference in the view-data
 * list, and IsAnyDirty is then reevaluated. A deep copy of the view data, taken after loading,
 * lets CancelChanges restore it, and SaveChanges writes only dirty preferences and sets
 * ChangesMade for the caller.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Email
{
    public class SentMailGridSettingsViewModel : MtViewModelBase
    {
        private readonly ViewDataSentMailGridPreferenceDto _viewData;
        private ViewDataSentMailGridPreferenceDto _originalViewData;
        private DateTime? _fromDate;
        private DateTime? _toDate;
        private string _fromNote;
        private string _toNote;

        public SentMailGridSettingsViewModel(VmServicePkg svcPkg, ViewDataSentMailGridPreferenceDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        public bool IsAnyDirty => _viewData.PreferenceDtoList.Exists(p => p.IsDirty);

        public DateTime? FromDate
        {
            get => _fromDate;
            set
            {
                SetValue(ref _fromDate, value);

                // Skipped while loading, so values read from storage are not written back into the
                // preferences; a date with no matching preference in the list is ignored.
                if (!IsInitializing)
                {
                    var prefDto = _viewData.PreferenceDtoList.FirstOrDefault(p =>
                            p.PreferenceId == (int)Preference.SentMailGridFromDate);
                    if (prefDto is not null)
                    {
                        prefDto.PreferenceValue = value.ToSqlDateString();
                        RaisePropertyChanged(nameof(this.IsAnyDirty));
                    }
                }

                // Runs even during initialize, so a stored empty value shows the (Default) note as
                // soon as the view opens.
                this.FromNote = !this.FromDate.HasValue ? "(Default)" : string.Empty;
            }
        }

        public DateTime? ToDate
        {
            get => _toDate;
            set
            {
                SetValue(ref _toDate, value);

                if (!IsInitializing)
                {
                    var prefDto = _viewData.PreferenceDtoList.FirstOrDefault(p =>
                            p.PreferenceId == (int)Preference.SentMailGridToDate);
                    if (prefDto is not null)
                    {
                        prefDto.PreferenceValue = value.ToSqlDateString();
                        RaisePropertyChanged(nameof(this.IsAnyDirty));
                    }
                }

                this.ToNote = !this.ToDate.HasValue ? "(Default)" : string.Empty;
            }
        }

        public string FromNote
        {
            get => _fromNote;
            set => SetValue(ref _fromNote, value);
        }
        public string ToNote
        {
            get => _toNote;
            set => SetValue(ref _toNote, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                UserPreferenceDto fromDatePref = this.DataSvc.GetPreference(Preference.SentMailGridFromDate);
                // A null or empty stored value means no date, which leaves the (Default) note
                // showing.
                if (string.IsNullOrEmpty(fromDatePref.PreferenceValue))
                {
                    this.FromDate = null;
                }
                else
                {
                    this.FromDate = DateTimeHelper.ConvertDateString(fromDatePref.PreferenceValue);
                }

                UserPreferenceDto toDatePref = this.DataSvc.GetPreference(Preference.SentMailGridToDate);
                if (string.IsNullOrEmpty(toDatePref.PreferenceValue))
                {
                    this.ToDate = null;
                }
                else
                {
                    this.ToDate = DateTimeHelper.ConvertDateString(toDatePref.PreferenceValue);
                }
            }
            catch (Exception ex)
            {
                // Any read or conversion failure returns an AppError, and no snapshot is taken.
                return new AppError(ex);
            }

            _originalViewData = _viewData.DeepClone();

            return new Ok();
        }

        public bool SaveChanges() 
        {
            foreach (UserPreferenceDto pref in _viewData.PreferenceDtoList.Where(p => p.IsDirty))
            {
                // A cleared date is saved as an empty string, which OnInitialize reads back as no
                // date.
                if (string.IsNullOrEmpty(pref.PreferenceValue))
                {
                    pref.PreferenceValue = string.Empty;
                }

                IResult result = this.DataSvc.SetPreference(pref);
                // The first failed write is reported and stops the loop. Preferences already saved
                // stay saved, and ChangesMade may already be true.
                if (result.IsError)
                {
                    this.ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                _viewData.ChangesMade = true;
            }

            return true;
        }

        public void CancelChanges()
        {
            // Copies the snapshot over the same view-data object the caller holds, restoring its
            // preference values in place.
            _originalViewData.Map().Over(_viewData);
        }
    }
}

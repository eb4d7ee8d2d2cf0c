/*
 * Lists sent mail for one record of one workspace type, filtered by a from date and a to date kept
 * as user preferences. OnInitialize first loads the two preferences into _settingsData and then
 * loads the grid, which reads the dates back out of that object. OpenListSettings opens the same
 * object in a dialog and reloads when it reports changes. RefreshGridSettingsActiveStatus passes
 * the settings' active flag to ListSettingsApplied after settings are loaded or changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;

/// <summary>
///    Used with the SentMailParentView.cs to show a list of notifications based on filter criteria
/// </summary>

namespace prironor.Client.Common.ViewModels.Email
{
    public class SentMailParentViewModel : MtListMaintParentViewModel<SentMailListDto>
    {
        private readonly WorkspaceTypeEnum _workspaceType;
        private readonly int _recordId;
        private ViewDataSentMailGridPreferenceDto _settingsData;

        public SentMailParentViewModel(VmServicePkg svcPkg, ViewDataSentMailDto viewData)
            : base(svcPkg)
        {
            // The workspace type and record id fix which sent mail the grid fetches for the
            // lifetime of this view model.
            _workspaceType = viewData.WorkspaceType;
            _recordId = viewData.RecordId;
        }

        #region Public Methods

        /// <inheritdoc />
        protected override IResult OnInitialize(object[] args)
        {
            LoadSettingsDictionary();
            return LoadGrid();
        }

        /// <inheritdoc />
        public override void SaveCompleted()
        {
        }

        /// <inheritdoc />
        public override void OpenListSettings()
        {
            DialogResult dlgResult = ViewSvc.OpenDialogWithParm("SentMailGridSettingsView", _settingsData, ParentForm);
            // Reloads only when the dialog returns OK and reports changes; the active flag is
            // refreshed even when the reload failed, and the error is reported afterward.
            if (dlgResult == DialogResult.OK && _settingsData.ChangesMade)
            {
                IResult result = LoadGrid();
                RefreshGridSettingsActiveStatus();
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }
        }

        /// <summary>
        /// Refreshes the SentMail list if the setting changed
        /// </summary>
        public void RefreshGridSettingsActiveStatus()
        {
            ListSettingsApplied(_settingsData.IsSettingsActive);
        }

        #endregion

        #region Private Methods

        private void LoadSettingsDictionary()
        {
            var listOfPreferencesToPull = new List<Preference>
                                          {Preference.SentMailFilterDateFrom, Preference.SentMailFilterDateTo};
            var tmpLst = new List<UserPreferenceDto>();
            foreach (Preference userPreferenceTypeEnum in listOfPreferencesToPull)
            {
                // One preference call per entry, so the fetched preferences keep the same order as
                // the list of types.
                tmpLst.Add(DataSvc.GetPreference(userPreferenceTypeEnum));
            }

            _settingsData = new ViewDataSentMailGridPreferenceDto(listOfPreferencesToPull, tmpLst);

            // Must follow the assignment above, since the refresh reads IsSettingsActive from the
            // new settings object.
            RefreshGridSettingsActiveStatus();
        }

        private IResult LoadGrid()
        {
            try
            {
                //Grid Settings
                DateTime? fromDate = null;
                DateTime? toDate = null;

                // Without settings, or with empty preference values, both dates stay null and are
                // passed to the fetch as null.
                if (_settingsData != null)
                {
                    {
                        UserPreferenceDto fromDateObject = _settingsData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.SentMailFilterDateFrom);
                        // Preferences are matched by id, so the lookup does not depend on list
                        // order.
                        if (!string.IsNullOrEmpty(fromDateObject?.PreferenceValue)) { fromDate = fromDateObject.PreferenceValue.ConvertDateString(); }
                    }
                    {
                        UserPreferenceDto toDateObject = _settingsData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.SentMailFilterDateTo);
                        if (!string.IsNullOrEmpty(toDateObject?.PreferenceValue)) { toDate = toDateObject.PreferenceValue.ConvertDateString(); }
                    }

                }

                using (new CursorWait())
                {
                    RecordList = DataSvc.GetCollection<SentMailListDto>(_recordId, (int)_workspaceType, fromDate, toDate);
                    // Selects the first record, or null when the list is null or empty.
                    SelectedRecord = RecordList?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // Failures are returned as a DbError result rather than thrown, so callers decide
                // how to report them; OpenListSettings passes the result to ExceptionSvc.
                return new DbError(ex);
            }
            return new Ok();
        }

        #endregion
    }
}

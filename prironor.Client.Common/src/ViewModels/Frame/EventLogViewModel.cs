/*
 * Loads the visible users, with an "(All)" entry put first, and the full event log when
 * initialized, and records whether event logging is switched off by preference. Picking a user
 * never queries data; it raises OnFilterApplied with a user-name filter, or OnFilterCleared for
 * the "(All)" choice, and the view filters its grid. The view must report grid selection through
 * ListSelectionChanged, because DeleteRecord works only on the SelectedRecords it builds. Deletion
 * runs on a pool thread and sends every list change back through ParentControl.ChangeUiThread,
 * while clearing and saving run on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class EventLogViewModel : MtViewModelBase
    {
        /// <summary>
        /// Used only to ask the user where SaveLog should write the file.
        /// </summary>
        private readonly IDirectoryService _directorySvc;

        private BindingList<UserSecDto> _userList;
        private UserSecDto _selectedUser;
        private BindingList<EventLogDto> _eventData;
        private EventLogDto _selectedRecord;

        public EventLogViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc) : base(svcPkg)
        {
            _directorySvc = directorySvc;
        }

        public bool IsEventLogDisabled { get; set; }

        public BindingList<UserSecDto> UserList
        {
            get => _userList;
            set => SetValue(ref _userList, value);
        }

        public UserSecDto SelectedUser
        {
            get => _selectedUser;
            set
            {
                // SetValue returns false when the value is unchanged, so choosing the same user
                // again raises no filter event.
                if (!SetValue(ref _selectedUser, value)) return;

                // While the base reports initialization, such as when LoadData assigns the
                // starting user, no filter event is raised.
                if (!IsInitializing)
                    SetFilter();
            }
        }

        public BindingList<EventLogDto> EventData
        {
            get => _eventData;
            set => SetValue(ref _eventData, value);
        }

        public event EventHandler<FilterDescriptor> OnFilterApplied;
        public event EventHandler OnFilterCleared;

        public EventLogDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value);
        }

        /// <summary>
        /// Rebuilt on every grid selection change, and null until the first one, so DeleteRecord
        /// does nothing before any selection arrives.
        /// </summary>
        public List<EventLogDto> SelectedRecords { get; private set; }

        protected override IResult OnInitialize(object[] args)
        {
            UserPreferenceDto logPref = DataSvc.GetPreference(Preference.GeneralEventLogging);
            // The disabled flag is the inverse of the GeneralEventLogging preference's boolean
            // value.
            IsEventLogDisabled = !logPref.BoolValueDisplay;

            return LoadData();
        }

        public virtual void DeleteRecord()
        {
            if (SelectedRecords == null) return;
            // The input service gets the count to confirm with the user, and a false answer
            // cancels the whole deletion.
            if (!InputSvc.DeleteRecord(SelectedRecords.Count)) return;

            // Busy is turned on here and turned off only in the finally block of
            // DeleteRecordsAsync, after the task ends.
            SetBusyOn(true);
            Task.Run(DeleteRecordsAsync);
        }            

        private async void DeleteRecordsAsync()
        {
            try
            {
                // Records go one at a time in selection order, and only those linked to the
                // database are deleted through the data service; others are just removed from the
                // list. The first error is shown and stops the loop, so records handled before it
                // stay deleted and removed.
                foreach (var dto in SelectedRecords)
                {
                    if (dto.IsLinkedToDatabase)
                    {
                        IResult result = await DataSvc.DeleteAsync(dto);
                        if (result.IsError)
                        {
                            ParentControl.ChangeUiThread(()=>ExceptionSvc.HandleErrorResult(result));
                            return;
                        }
                    }
                    // The bound list is changed only on the UI thread, because this loop runs on a
                    // pool thread.
                    ParentControl.ChangeUiThread(()=>EventData.Remove(dto));
                }
            }
            finally
            {
                ParentControl.ChangeUiThread(SetBusyOff);
            }
        }

        public void ClearLog()
        {
            if (!InputSvc.ClearEventLog()) return;

            SetBusyOn(false);
            IResult result;
            try
            {
                // Waits for the command to finish; busy is cleared in finally even if it throws,
                // and since nothing catches here an exception leaves the method.
                result = DataSvc.CommandAsync(new ClearEventLogCommand()).Result;
            }
            finally
            {
                SetBusyOff();
            }

            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
            else
            {
                // The list is emptied only after the database clear succeeds.
                EventData.Clear();
                SelectedRecord = null;
            }
        }

        public void SaveLog()
        {
            var fileTypes = new List<FileFilterDto>
            {
                new FileFilterDto("Text Files (*.txt)", "*.txt"),
                new FileFilterDto("Log Files (*.log)", "*.log")
            };

            string path = _directorySvc.BrowseForFileSave(null, fileTypes, null, "");
            if (string.IsNullOrEmpty(path))
                return;

            SetBusyOn(true);
            try
            {
                // The output is tab-separated, with a header row and then one row per record in
                // the same four columns. For example: "<date>\tLogin\tUser logged in\tadmin".
                var strings = new List<string> { "Log Date\tArea\tLog Text\tUser" };
                foreach (var rec in EventData)
                {
                    strings.Add(rec.LogDateTime.ToShortDateTimeString() + "\t" + rec.AreaName + "\t" +
                                rec.LogText + "\t" + rec.UserName);
                }
                // Any existing file at the chosen path is overwritten.
                File.WriteAllLines(path, strings);
            }
            catch (Exception ex)
            {
                // Write failures are reported through the exception service instead of being
                // thrown.
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedRecords = new List<EventLogDto>();
            // A bound item that is not an EventLogDto is added as null.
            foreach (GridViewRowInfo row in selectedRows)
                SelectedRecords.Add(row.DataBoundItem as EventLogDto);

            // One record is exposed only when exactly one row is selected. For example, three
            // selected rows leave SelectedRecord null.
            SelectedRecord = SelectedRecords.Count == 1 ? SelectedRecords[0] : null;
        }

        private IResult LoadData()
        {
            try
            {
                var ul = DataSvc.GetCollection<UserSecDto>(0);
                // Hidden users are left out, and then the "(All)" item, given 0 as its value, is
                // added at the first position.
                UserList = new BindingList<UserSecDto>(ul.Where(p => !p.IsHidden).ToList());
                DropDownSvc.AddListItem(UserList, "(All)", 0, true, DropdownListPosition.First);

                SelectedUser = DropDownSvc.GetSystemListRecordOrDefault(0, UserList);

                // Every event is loaded without filtering, and the first one becomes selected when
                // the list is not empty.
                EventData = DataSvc.GetCollection<EventLogDto>();
                if (EventData.Any())
                    SelectedRecord = EventData.First();
            }
            catch (Exception ex)
            {
                // Any load failure becomes a DbError result instead of an exception.
                return new DbError(ex);
            }

            return new Ok();
        }

        private void SetFilter()
        {
            // A null user, or id 0 (the value given with "(All)"), clears the filter instead of
            // applying one.
            if (SelectedUser == null || SelectedUser.UserSecId == 0)
            {
                ClearFilter();
                return;
            }

            // Rows match only where the UserName column equals the selected user's name exactly.
            var fd = new FilterDescriptor("UserName", FilterOperator.IsEqualTo, SelectedUser.UserName);
            OnFilterApplied?.Invoke(this, fd);
        }

        private void ClearFilter()
        {
            OnFilterCleared?.Invoke(this, null);
        }
    }
}

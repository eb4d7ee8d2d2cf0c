/*
 * Lists active user sessions in a grid and lets the operator end one session at a time.
 * Initialization loads the collection through the data service and preselects its first entry. The
 * grid's selection handler keeps SelectedRecords and SelectedRecord in step, and SelectedRecord
 * stays null whenever zero or several rows are selected. DisconnectUser acts only on
 * SelectedRecord: it clears that session's login address, saves the record, and only then drops
 * the row from the bound list.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class ActiveUsersViewModel : MtViewModelBase
    {
        private BindingList<ActiveUserDto> _activeUserList;
        private ActiveUserDto _selectedRecord;

        public ActiveUsersViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }

        /// <summary>
        /// Computed from SelectedRecord on every read. Multi-row selections set SelectedRecord to
        /// null, so disconnect is offered only for exactly one row or for the entry preselected at
        /// initialization.
        /// </summary>
        public bool IsDisconnectEnabled => SelectedRecord != null;

        public BindingList<ActiveUserDto> ActiveUserList
        {
            get => _activeUserList;
            set => SetValue(ref _activeUserList, value, false, nameof(ActiveUserList));
        }

        public ActiveUserDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value, false, nameof(SelectedRecord));
        }

        /// <summary>
        /// Rebuilt on every selection change and null until the grid first reports a selection.
        /// </summary>
        public List<ActiveUserDto> SelectedRecords { get; private set; }

        /// <summary>
        /// If LoadData failed, ActiveUserList stays null and no record is selected.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            LoadData();

            if (ActiveUserList != null && ActiveUserList.Any())
            {
                SelectedRecord = ActiveUserList.First();
            }

            return new Ok();
        }

        public bool DisconnectUser()
        {
            if (SelectedRecord == null)
            {
                // An empty selection counts as success, so the caller gets true without any prompt
                // or update.
                return true;
            }


            //They cannot disconnect their own session;
            if (SelectedRecord.Id == DataSvc.CurrentUserId)
            {
                // This refusal comes before the confirmation prompt, so the operator is never
                // asked to confirm an action that would be rejected anyway.
                var iMessage = "You cannot disconnect your own session.";
                prironor.Mvvm.Messenging.Messenger.Default.Send(new Shared.Notifications.NotificationOkMessage(iMessage));
                return false;
            }

            //"Are you sure?" prompt
            if (!InputSvc.OkCancel("This will remove the user's active connection. Be sure they are not actively using the system before proceeding.", true))
            {
                return false;
            }

            try
            {
                //1) remove the login address in the Security table for that session
                SelectedRecord.LoginAddress = null;
                // The row is removed from the grid only after the update succeeds, so a failed
                // update leaves the row in the grid.
                var result = DataSvc.Update(SelectedRecord);
                // An error result is reported through the exception service and returns false. By
                // then the in-memory record already has LoginAddress cleared, even though its row
                // stays in the grid.
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                //2) Remove the entry from the grid
                ActiveUserList.Remove(SelectedRecord);
            }
            catch (Exception ex)
            {
                // Exceptions from the update or the removal are handled here instead of
                // propagating, so the view only sees false.
                ExceptionSvc.HandleException(ex);
                return false;
            }

            return true;
        }

        public void LoadData()
        {
            try
            {
                // Replaces the whole list through the property setter rather than editing the
                // existing one.
                ActiveUserList = DataSvc.GetCollection<ActiveUserDto>();
            }
            catch (Exception ex)
            {
                // The exception is reported but not rethrown, and the previous list is kept, so a
                // failed reload leaves the old rows showing.
                ExceptionSvc.HandleException(ex);
            }
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedRecords = new List<ActiveUserDto>();

            foreach (var selectedRow in selectedRows)
            {
                SelectedRecords.Add(selectedRow.DataBoundItem as ActiveUserDto);
            }

            // For example, selecting three rows gives Count 3, so SelectedRecord becomes null and
            // disconnect is disabled; selecting one row makes that row the target.
            if (SelectedRecords.Count == 1)
            {
                SelectedRecord = SelectedRecords[0];
            }
            else
            {
                SelectedRecord = null;
            }
        }
    }
}

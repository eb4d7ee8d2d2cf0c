/*
 * Shows the current record locks in a grid and lets the operator release the selected one.
 * Initialization loads the lock collection and preselects its first entry. The grid selection
 * handler sets SelectedRecord only when exactly one row is selected. UnlockRecord releases that
 * lock through the security service before removing it from the bound list, with no confirmation
 * prompt.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class LockedRecordsViewModel : MtViewModelBase
    {
        /// <summary>
        /// Injected separately from the service package and used only by UnlockRecord.
        /// </summary>
        private readonly ISecurityService _securitySvc;
        private BindingList<RecordLockDto> _recordLockList;
        private RecordLockDto _selectedRecord;

        public LockedRecordsViewModel(VmServicePkg svcPkg, ISecurityService securitySvc) : base(svcPkg)
        {
            _securitySvc = securitySvc;
        }

        public bool IsUnlockEnabled => SelectedRecord != null;

        public BindingList<RecordLockDto> RecordLockList
        {
            get => _recordLockList;
            set => SetValue(ref _recordLockList, value, false, nameof(RecordLockList));
        }

        public RecordLockDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value, false, nameof(SelectedRecord));
        }

        public List<RecordLockDto> SelectedRecords { get; private set; }

        /// <summary>
        /// If LoadData failed, RecordLockList stays null and no record is selected.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            LoadData();

            if (RecordLockList != null && RecordLockList.Any())
            {
                SelectedRecord = RecordLockList.First();
            }

            return new Ok();
        }

        public bool UnlockRecord()
        {
            if (SelectedRecord == null)
            {
                // An empty selection counts as success, and no unlock call is made.
                return true;
            }

            // The stored integer is cast directly to the enum; a C# cast does not check that the
            // value names a defined member.
            var iWrkSpace = (WorkspaceTypeEnum)SelectedRecord.WorkspaceTypeId;

            try
            {
                // The row leaves the grid only after the unlock call returns without throwing. A
                // throw leaves the row listed and returns false.
                _securitySvc.UnlockRecord(iWrkSpace, SelectedRecord.RecordId);

                //Remove the entry from the grid
                RecordLockList.Remove(SelectedRecord);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return false;
            }

            return true;
        }

        public void LoadData()
        {
            try
            {
                // The previous list is kept when the load throws, so a failed reload leaves the
                // old rows showing.
                RecordLockList = DataSvc.GetCollection<RecordLockDto>();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedRecords = new List<RecordLockDto>();

            foreach (var selectedRow in selectedRows)
            {
                SelectedRecords.Add(selectedRow.DataBoundItem as RecordLockDto);
            }

            // For example, selecting two rows gives Count 2, so SelectedRecord becomes null and
            // IsUnlockEnabled turns false.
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

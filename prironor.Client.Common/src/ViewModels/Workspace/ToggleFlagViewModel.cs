/*
 * Lets the user pick one flag from a list filtered by workspace type and apply it to a set of
 * already chosen records. OnInitialize loads the flags and clears the selection. Choosing a flag
 * makes the model dirty and raises OnEditModeChanged. SaveChanges sends the flag's value with the
 * record ids in batches and then clears the selection, while CancelChanges clears the selection
 * without sending anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ToggleFlagViewModel : MtViewModelBase
    {
        private readonly WorkspaceTypeEnum _workspaceType;
        /// <summary>
        /// Records the flag is applied to on save; the list passed in is kept by reference, not
        /// copied.
        /// </summary>
        private readonly List<WorkspaceListDto> _selectedRecords;

        private BindingList<ToggleFlagDto> _flagList;
        private ToggleFlagDto _selectedFlag;
        
        /// <summary>
        /// Carries the new dirty state: true when a flag is selected, false after the selection is
        /// cleared by save, cancel or initialize.
        /// </summary>
        public event EventHandler<bool> OnEditModeChanged;

        public ToggleFlagViewModel(VmServicePkg svcPkg, List<WorkspaceListDto> selectedRecords, WorkspaceTypeEnum workspaceType) : base(svcPkg)
        {
            _selectedRecords = selectedRecords;
            _workspaceType = workspaceType;
        }


        public BindingList<ToggleFlagDto> FlagList
        {
            get { return _flagList; }
            set { SetValue(ref _flagList, value, false);}
        }

        public ToggleFlagDto SelectedFlag
        {
            get { return _selectedFlag; }
            set
            {
                SetValue(ref _selectedFlag, value, false);
                RaisePropertyChanged(nameof(IsDirty));
                
                // Fires on every assignment, including null, so listeners learn that edit mode
                // ended when save or cancel clears the selection.
                OnEditModeChanged?.Invoke(this, IsDirty);
            }
        }

        public bool IsDirty => SelectedFlag != null;


        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
                return result;
            
            SetListSelections();
            return new Ok();
        }

        public void CancelChanges()
        {
            SetListSelections();
            OnEditModeChanged?.Invoke(this, false);
        }

        /// <summary>
        /// Expects SelectedFlag to be set. Ids go out in batches of at most 100: before the 101st
        /// id is added, the first 100 are sent and the list is cleared, so 250 records give
        /// commands of 100, 100 and 50. On a failed command it reports the error and returns false,
        /// and batches already sent are not undone here. With no records no command is sent, but
        /// the selection is still cleared and the success message shown.
        /// </summary>
        public bool SaveChanges()
        {
            var recordIdList = new List<int>();

            foreach (var record in _selectedRecords)
            {
                if (recordIdList.Count >= 100)
                {
                    var cmdResultT = DataSvc.Command(new ToggleFlagCommand(SelectedFlag.DataValueProperty, recordIdList));
                    if (cmdResultT.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(cmdResultT);
                        return false;
                    }
                
                    recordIdList.Clear();
                }

                recordIdList.Add(record.RecordId);
            }

            // Sends the final partial batch, since the loop only sends when a full batch of 100 is
            // waiting.
            if (recordIdList.Any())
            {
                var cmdResult = DataSvc.Command(new ToggleFlagCommand(SelectedFlag.DataValueProperty, recordIdList));
                if (cmdResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(cmdResult);
                    return false;
                }
            }

            SelectedFlag = null;
            Messenger.Default.Send(new NotificationOkMessage("Save successful. You may need to refresh the list to see results."));
            return true;
        }
        
        #region Private Helpers

        private IResult SetupLists()
        {
            try
            {
                RecordUsageTypeEnum usageType;
                // Only the member and group lists have flags; any other type throws here, and
                // the catch writes the error to the console and rethrows it to the caller rather
                // than returning an error result.
                switch (_workspaceType)
                {
                    case WorkspaceTypeEnum.MembershipList:
                        usageType = RecordUsageTypeEnum.MembersAndGroups;
                        break;
                    case WorkspaceTypeEnum.GroupList:
                        usageType = RecordUsageTypeEnum.Item;
                        break;
                    default:
                        throw new ApplicationException($"Unsupported workspace type {_workspaceType} for toggle flags.");
                }
                
                var recordList = DataSvc.GetCollection<ToggleFlagDto>();
                // Loads every flag and keeps only those whose RecordUsage matches the usage type
                // chosen above.
                FlagList = new BindingList<ToggleFlagDto>(recordList.Where(p => p.RecordUsage == usageType).ToList());
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        private void SetListSelections()
        {
            SelectedFlag = null;
        }
        
        #endregion

    }
}

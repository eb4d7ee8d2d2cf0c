/*
 * Loads the current group's custom field record and keeps an unchanged deep-clone snapshot of it
 * for cancelling edits. LoadData, run from OnInitialize, fetches the record, or creates an empty
 * one for a new group. It marks the record clean and hands it to the view through
 * OnCustomFieldDataReady. Controls report their own dirty state by handle through
 * CustomFieldDataChanged, and IsSomethingDirty combines those reports. Saving and cancelling both
 * rely on the snapshot taken in LoadData, so initialization must come first.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Common.Base;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.Linq;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// View model for group Custom Fields tab
    /// </summary>
    public class GroupCustomFieldsViewModel : WorkspaceRecordMainMaintViewModel
    {
        #region Private Fields

        private CustomFieldDataDto _customFieldData;
        private CustomFieldDataDto _originalCustomFieldData;
        /// <summary>
        /// Handles of the controls that currently report unsaved edits.
        /// </summary>
        private readonly List<string> _dirtyList;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view model for the given group data
        /// </summary>
        public GroupCustomFieldsViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer groupData) : base(svcPkg,WorkspaceTypeEnum.Groups)
        {
            GroupData = groupData as GroupDataContainer;

            _dirtyList = new List<string>();
        }

        #endregion

        #region Public Properties

        private GroupDataContainer GroupData { get; }
        /// <summary>
        /// True while at least one control handle is still listed as dirty.
        /// </summary>
        public bool IsSomethingDirty => _dirtyList.Any();

        #endregion

        #region Events

        /// <summary>
        /// Raised after a load and after a cancel, passing the same record object each time so the
        /// view can rebind to it.
        /// </summary>
        public event EventHandler<CustomFieldDataDto> OnCustomFieldDataReady;

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            SetWorkspaceRecordData(GroupData.ViewData.RecordToEdit, GroupData.ViewData.RecordList);
            LoadData();
            return new Ok();
        }

        public bool SaveCustomFieldData(CustomFieldDataDto dto)
        {
            // The record is tied to the current group and workspace before saving, overriding
            // whatever the caller set.
            dto.RecordId = GroupData.GeneralData.GroupId;
            dto.WorkspaceTypeId = (int) GroupData.WorkspaceType;
            dto.UpdatedDate = DateTime.Now;

            var result = DataSvc.Update(dto);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The message carries the stamped save time and is sent under the workspace type
            // token.
            Messenger.Default.Send(new CustomFieldDataChangedMessage(dto.UpdatedDate), WorkspaceType);

            SetEverythingClean();
            dto.SetClean();
            // The snapshot is taken after SetClean, so a later cancel restores a clean record.
            _originalCustomFieldData = dto.DeepClone();
            return true;
        }

        public void CancelChanges()
        {
            // Copying onto the existing object keeps the reference the view already holds;
            // replacing it would leave the view bound to the old record.
            _originalCustomFieldData.Map().Over(_customFieldData);
            OnCustomFieldDataReady?.Invoke(this, _customFieldData);
        }

        public void CustomFieldDataChanged(object sender, CustomFieldDataChangedEventArgs e)
        {
            // A handle is added only when absent and removed only when present, so each appears at
            // most once. For example, with two dirty controls the count is 2, and one turning
            // clean leaves 1, so IsSomethingDirty stays true.
            var handleExists = _dirtyList.Exists(p => p.Equals(e.ControlHandle));

            if (e.IsDirty)
            {
                if (!handleExists)
                {
                    _dirtyList.Add(e.ControlHandle);
                }
            }
            else
            {
                if (handleExists)
                {
                    _dirtyList.Remove(e.ControlHandle);
                }
            }

            RaisePropertyChanged(nameof(IsSomethingDirty));
        }

        public void SetEverythingClean()
        {
            if (_dirtyList != null)
            {
                _dirtyList.Clear();
                RaisePropertyChanged(nameof(IsSomethingDirty));
            }
        }

        #endregion

        #region Private Methods

        private void LoadData()
        {
            // RecordId 0 is a new group with no stored custom fields yet, so an empty record is
            // used.
            if (RecordId == 0)
            {
                _customFieldData = new CustomFieldDataDto();
            }
            else
            {
                _customFieldData = DataSvc.Get<CustomFieldDataDto>((int)WorkspaceType, RecordId);
            }

            // The workspace type is stamped on both fresh and loaded records before the snapshot
            // is taken.
            _customFieldData.WorkspaceTypeId = (int)WorkspaceType;
            _customFieldData.SetClean();
            _originalCustomFieldData = _customFieldData.DeepClone();
            OnCustomFieldDataReady?.Invoke(this, _customFieldData);
        }

        #endregion
    }
}

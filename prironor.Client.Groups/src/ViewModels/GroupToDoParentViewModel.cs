/*
 * Loads the group-type to-do tasks assigned to the current group and selects the first one. It
 * also copies and saves records edited by a child view model. The group id is read once at
 * initialization, and SaveReady reuses it to assign new tasks. Each save is written through
 * DataSvc.Update at once.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// Parent list of to-do tasks of group type assigned to this group.
    /// </summary>
    public class GroupToDoParentViewModel : MtListMaintParentViewModel<GroupToDoDto>
    {
        #region "Fields"

        private int _groupId;
        private BindingList<GroupToDoDto> _toDoList;

        #endregion

        #region "Constructor"

        public GroupToDoParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer groupData) : base(svcPkg)
        {
            GroupData = groupData as GroupDataContainer;
        }

        #endregion

        #region "Properties"

        private GroupDataContainer GroupData { get; }

        public BindingList<GroupToDoDto> ToDoList
        {
            get => _toDoList;
            set => SetValue(ref _toDoList, value, false);
        }

        #endregion

        #region "Methods"

        protected override IResult OnInitialize(params object[] args)
        {
            // The id is copied into an int once here, and SaveReady assigns this same value to new
            // tasks.
            _groupId = GroupData.GeneralData.GroupId;

            try
            {
                ToDoList = DataSvc.GetCollection<GroupToDoDto>(ToDoTypeEnum.Group, _groupId);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            RecordList = ToDoList;
            // An empty list gives no selection, and a null list also leaves SelectedRecord null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        protected override GroupToDoDto GetRecordCopy()
        {
            if (SelectedRecord == null)
                return null;

            var p = Mapper.DeepClone(SelectedRecord);
            p.ToDoId = 0;
            p.IsLinkedToDatabase = false;
            p.Description = "*" + SelectedRecord.Description;
            p.UpdatedDate = DateTime.Now;

            return p;
        }

        /// <summary>
        /// Saves straight away; a new task is first assigned to this group so it shows up again
        /// when the group-filtered list is reloaded.
        /// </summary>
        public override void SaveReady()
        {
            if (!SelectedRecord.IsLinkedToDatabase)
            {
                SelectedRecord.AssignedGroupId = _groupId;
            }

            SelectedRecord.UpdatedDate = DateTime.Now;
            var rslt = DataSvc.Update(SelectedRecord);
            // Errors are passed to ExceptionSvc rather than returned, and the list and selection
            // are left as they are.
            if (rslt.IsError)
                ExceptionSvc.HandleErrorResult(rslt);
        }

        #endregion
    }
}

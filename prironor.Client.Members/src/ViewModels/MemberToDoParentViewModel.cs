/*
 * Loads the current member's to-do items and hands them to the base list-maintenance view model.
 * GetRecordCopy builds a duplicate of the selected item that has no database identity. SaveReady
 * writes the selected item straight to the data service once the child editor reports it ready,
 * and reports any failure through the exception service.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Members.Services;
using prironor.DataAccess.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Mef;

namespace prironor.Client.Members.ViewModels
{
    [Export]
    public class MemberToDoParentViewModel : MtListMaintParentViewModel<MemberToDoDto>
    {
        #region "Fields"
        
            private int _memberId;
            private BindingList<MemberToDoDto> _toDoList;
        
        #endregion

        #region "Constructor"

            public MemberToDoParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
            {
                MemberData = memberData as MemberDataContainer;
            }

        #endregion

        #region "Properties"

            private MemberDataContainer MemberData { get; }
            public BindingList<MemberToDoDto> ToDoList
            {
                get => _toDoList;
                set => SetValue(ref _toDoList, value, false);
            }

        #endregion

        #region "Methods"

            protected override IResult OnInitialize(params object[] args)
            {
                _memberId = MemberData.GeneralData.MemberId;

                try
                {
                    // The query is scoped by the Member to-do type and the current member's id. A
                    // failure returns a DbError before RecordList is set.
                    ToDoList = DataSvc.GetCollection<MemberToDoDto>(ToDoTypeEnum.Member, _memberId);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }

                // RecordList shares the same BindingList instance, and the first item, or null
                // when the list is empty, becomes selected.
                RecordList = ToDoList;
                SelectedRecord = RecordList?.FirstOrDefault();

                return new Ok();
            }

            protected override MemberToDoDto GetRecordCopy()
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

            public override void SaveReady()
            {
                // Only unsaved records are assigned to the member. _memberId comes from
                // OnInitialize, so that must have run before any save.
                if (!SelectedRecord.IsLinkedToDatabase)
                {
                    SelectedRecord.AssignedMemberId = _memberId;
                }

                SelectedRecord.UpdatedDate = DateTime.Now;
                // UpdatedDate is refreshed on every save. An error result is passed to
                // ExceptionSvc rather than thrown.
                var rslt = DataSvc.Update(SelectedRecord);
                if (rslt.IsError)
                    ExceptionSvc.HandleErrorResult(rslt);
            }

        #endregion
    }
}

/*
 * Loads the current member's friend and family person records and hands them to the base
 * list-maintenance view model for editing. OnInitialize reads the member id from the shared member
 * data container, fetches the matching collection and then selects the first record. GetRecordCopy
 * builds a duplicate of the selected person that carries no database identity. Nothing runs after
 * a save completes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Members.Services;
using prironor.DataAccess.Services;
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
    public class MemberFriendFamilyParentViewModel : MtListMaintParentViewModel<PersonDto>
    {
        #region "Fields" 

            private int _memberId;
            private BindingList<PersonDto> _friendFamilyList;

        #endregion

        #region "Constructors"

            public MemberFriendFamilyParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
            {
                // OnInitialize reads GeneralData from this property, so the container passed in
                // must be a MemberDataContainer; the as-cast gives null for any other type.
                MemberData = memberData as MemberDataContainer;
            }
        #endregion

        #region "Properties"

            private MemberDataContainer MemberData { get; }
            public BindingList<PersonDto> FriendFamilyList
            {
                get => _friendFamilyList;
                set => SetValue(ref _friendFamilyList, value, false);
            }

        #endregion

        #region "Methods"

            protected override IResult OnInitialize(params object[] args)
            {
                _memberId = MemberData.GeneralData.MemberId;

                try
                {
                    // A data-access exception becomes a DbError result, and OnInitialize returns
                    // before RecordList or SelectedRecord are set.
                    FriendFamilyList = DataSvc.GetCollection<PersonDto>(_memberId);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }

                // RecordList is given the same BindingList instance, so rows added or removed
                // through the base class also show in FriendFamilyList.
                RecordList = FriendFamilyList;
                // An empty list gives a null selection, and the null-conditional also covers a
                // null collection.
                SelectedRecord = RecordList?.FirstOrDefault();

                return new Ok();
            }

            protected override PersonDto GetRecordCopy()
            {
                if (SelectedRecord == null)
                    return null;

                // The copy is deep, so editing it leaves the selected record untouched. A PersonId
                // of 0 and IsLinkedToDatabase false make it a new record, its photo is dropped,
                // and a star is put before the last name, e.g. Smith becomes *Smith.
                var p = Mapper.DeepClone(SelectedRecord);
                p.PersonId = 0;
                p.IsLinkedToDatabase = false;
                p.Photo = null;
                p.LastName = "*" + p.LastName;

                return p;
            }

            /// <summary>
            /// The body is empty, so nothing runs here after a save.
            /// </summary>
            public override void SaveCompleted()
            {
            }

        #endregion
        }
}

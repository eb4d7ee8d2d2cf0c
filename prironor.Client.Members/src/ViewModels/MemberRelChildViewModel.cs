/*
 * Edits a relationship between the current member and another member. Each side's relationship
 * type is picked from its own deep copy of one association-type list. The other member comes
 * either from a lookup callback through SetMemberRel or from AddNewAssoc. AddNewAssoc asks whether
 * to copy the current member, checks that a new member is allowed, opens the edit-member dialog,
 * reloads the created member and links it. RelationshipAllowed blocks linking a member to itself
 * and linking a member already present in the list. When the edited record changes, the selections
 * are reset, and then either a new record is filled with defaults or the drop-downs are restored
 * from the record, after which it is marked clean.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Members.Services;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mef;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Members.ViewModels
{
    [Export]
    public class MemberRelChildViewModel : MtListMaintChildViewModel<MemberRelDto>
    {
        #region "Fields"

            /// <summary>
            /// Used only to build the GetAllowNewMemberCommand that AddNewAssoc runs before opening
            /// the new-member dialog.
            /// </summary>
            private readonly ILicenseHelperService _licenseHelperSvc;
            /// <summary>
            /// Loaded once in SetupLists and never bound. It is the source for both drop-down
            /// copies.
            /// </summary>
            private BindingList<AssociationTypeListDto> _allTypes;
            private BindingList<AssociationTypeListDto> _activeTypeList;
            private AssociationTypeListDto _selectedActiveType;
            private BindingList<AssociationTypeListDto> _assocTypeList;
            private AssociationTypeListDto _selectedAssocType;

        #endregion

        #region "Contructors"

            public MemberRelChildViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData, ILicenseHelperService licenseHelperService) : base(svcPkg)
            {
                MemberData = memberData as MemberDataContainer;
                _licenseHelperSvc = licenseHelperService;
            }

        #endregion

        #region "Properties"

            private MemberDataContainer MemberData { get; }

            public BindingList<AssociationTypeListDto> ActiveTypeList
            {
                get => _activeTypeList;
                set => SetValue(ref _activeTypeList, value, false);
            }

            public AssociationTypeListDto SelectedActiveType
            {
                get => _selectedActiveType;
                set
                {
                    if (!SetValue(ref _selectedActiveType, value, false))
                        return;
                    // Null, as Reset sets, is skipped, so clearing the drop-down leaves the
                    // record's stored RelTypeId and name in place.
                    if (value != null && RecordToEdit != null)
                    {
                        RecordToEdit.RelTypeId = _selectedActiveType.AssociationTypeId;
                        RecordToEdit.RelTypeIdName = _selectedActiveType.DisplayValueProperty;
                    }
                }
            }

            public BindingList<AssociationTypeListDto> AssocTypeList
            {
                get => _assocTypeList;
                set => SetValue(ref _assocTypeList, value, false);
            }

            public AssociationTypeListDto SelectedAssocType
            {
                get => _selectedAssocType;
                set
                {
                    if (!SetValue(ref _selectedAssocType, value, false))
                        return;
                    // Mirrors SelectedActiveType for the related member's side, writing
                    // RelTypeIdRel and its name.
                    if (value != null && RecordToEdit != null)
                    {
                        RecordToEdit.RelTypeIdRel = _selectedAssocType.AssociationTypeId;
                        RecordToEdit.RelTypeIdRelName = _selectedAssocType.DisplayValueProperty;
                    }
                }
            }

        #endregion

        #region "Methods"

            protected override IResult OnInitialize(params object[] args)
            {
                var rslt = SetupLists();
                if (rslt.IsError)
                    return rslt;

                // The handler is attached only after the type lists load successfully.
                OnRecordToEditChanged += (s, e) => { RecordToEditChanged();};

                return new Ok();
            }

            public void CopySettingsToAssoc()
            {
                // The match is by id because AssocTypeList holds separate copies. For example,
                // active type 4 selects the associated-side entry with id 4. With no active type,
                // null is assigned, which the setter ignores, so RelTypeIdRel keeps its old value.
                var id = SelectedActiveType?.AssociationTypeId;
                SelectedAssocType = id != null ? AssocTypeList.FirstOrDefault(p => p.AssociationTypeId == id) : null;
                // The date and comments are copied without any check, so RecordToEdit must not be
                // null here.
                RecordToEdit.RelDateRel = RecordToEdit.RelDate;
                RecordToEdit.RelCommentsRel = RecordToEdit.RelComments;
            }

            public void AddNewAssoc()
            {
                var copyExisting = false;

                // Yes makes the new member a copy of the current one, No continues with a blank
                // member, and Cancel stops.
                switch (InputSvc.CreateAssociatedMemberYesNoCancel())
                {
                    case PromptResultTypeEnum.Cancel:
                        return;
                    case PromptResultTypeEnum.Yes:
                        copyExisting = true;
                        break;
                }

                // OkReturnValue is cast to bool; false stops before the dialog opens.
                if (!(bool)DataSvc.Command(new GetAllowNewMemberCommand(_licenseHelperSvc)).OkReturnValue)
                    return;

                var memberId = CreateNewAssociatedMember(copyExisting);

                // CreateNewAssociatedMember returns 0 when the dialog is cancelled or yields no
                // record id.
                if (memberId <= 0)
                    return;

                try
                {
                    // The new member goes through SetMemberRel, so it meets the same self-link and
                    // duplicate checks as a lookup result. A load failure is reported through
                    // ExceptionSvc rather than thrown.
                    var member = GetNewlyCreatedMemberById(memberId);
                    SetMemberRel(member);
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleErrorResult(new DbError("Unable to retrieve newly created associated record.", ex));
                }
            }

            /// <summary>
            /// Set the member as a relationship, for callback from lookup screen.
            /// </summary>
            public void SetMemberRel(IQuickSearchResultDto resultDto)
            {
                // A result with RecordId 0 or one that is not a member result changes nothing.
                if (resultDto.RecordId == 0)
                    return;

                if (!(resultDto is MemberQuickSearchResultDto member))
                    return;

                if (!RelationshipAllowed(member))
                    return;

                // Reached only after RelationshipAllowed passes. Only the id, full name and first
                // name of the related member are stored.
                RecordToEdit.MemberIdRel = member.RecordId;
                RecordToEdit.MemberIdRelFullName = member.DisplayName;
                RecordToEdit.MemberIdRelFirstName = member.FirstName;
            }

            public override bool SaveChanges()
            {
                // No fields are copied here because the type setters already write into
                // RecordToEdit as each choice is made.
                if (!IsSaveAllowed)
                    return false;
                
                IsEditMode = false;
                NotifySaveReady();
                
                return true;
            }

            protected override void Reset()
            {
                // Both setters ignore null, so this clears only the on-screen selections.
                SelectedActiveType = null;
                SelectedAssocType = null;
            }

            protected override IResult SetupLists()
            {
                try
                {
                    _allTypes = DataSvc.GetCollection<AssociationTypeListDto>();                        
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }

                // Each drop-down binds to its own deep copy of the same types, which is why
                // CopySettingsToAssoc matches by id rather than by object.
                ActiveTypeList = Mapper.DeepClone(_allTypes);
                AssocTypeList = Mapper.DeepClone(_allTypes);

                return new Ok();
            }

            protected override void SetListSelections()
            {
                SelectedActiveType = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.RelTypeId, ActiveTypeList);
                SelectedAssocType = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.RelTypeIdRel, AssocTypeList);
            }

            private void RecordToEditChanged()
            {
                Reset();

                if (RecordToEdit == null)
                    return;

                // A new record, being unsaved and with MemberId 0, takes the current member as its
                // first side, and both relationship dates are set to today. A saved record has its
                // type drop-downs restored instead.
                if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.MemberId == 0)
                {
                    RecordToEdit.MemberId = MemberData.GeneralData.MemberId;
                    RecordToEdit.MemberIdFirstName = MemberData.GeneralData.FirstName;
                    RecordToEdit.RelDate = DateTime.Today;
                    RecordToEdit.RelDateRel = DateTime.Today;
                }
                else
                {
                    SetListSelections();
                }

                RecordToEdit.SetClean();
            }
            
            private bool RelationshipAllowed(MemberQuickSearchResultDto newRelationship)
            {
                // Linking the current member to itself is refused with a message sent through the
                // messenger.
                if (newRelationship.RecordId == MemberData.GeneralData.MemberId)
                {
                    Messenger.Default.Send(new NotificationOkMessage("A record cannot be associated to itself."));
                    return false;
                }

                // For an unsaved record, its own MemberRelId is left out of the duplicate search.
                // For a saved one, currentRelId stays 0, so only rows whose MemberRelId is 0 are
                // left out.
                var currentRelId = 0;
                if (!RecordToEdit.IsLinkedToDatabase)
                {
                    currentRelId = RecordToEdit.MemberRelId;
                }

                // For example, choosing member 42 is refused if any other row has 42 as either
                // MemberId or MemberIdRel.
                if (RecordList.FirstOrDefault(p =>
                    (p.MemberId == newRelationship.RecordId
                    || p.MemberIdRel == newRelationship.RecordId)
                    && p.MemberRelId != currentRelId) == null)
                    return true;

                Messenger.Default.Send(new NotificationOkMessage("This member is already associated to " + newRelationship.DisplayName + "."));
                return false;
            }

            private int CreateNewAssociatedMember(bool copyExisting)
            {
                // The dialog fills vd.RecordToEdit, whose RecordId tells whether a member was
                // created.
                var vd = new ViewDataEditDto<WorkspaceListDto>(new WorkspaceListDto(), new BindingList<WorkspaceListDto>());

                if (copyExisting)
                {
                    // When copying, the dialog gets a deep clone of the current member's data and
                    // a RecordInRecordDto holding the current member's id, so the dialog's edits
                    // leave the shared data alone.
                    var member = Mapper.DeepClone(MemberData.GeneralData); 
                    var additionalData = new Dictionary<ReferenceDataType, IDto>
                    {
                        { ReferenceDataType.EditMemberMemberDto, member },
                        { ReferenceDataType.RecordInRecord, new RecordInRecordDto(MemberData.GeneralData.MemberId) }
                    };
                    vd.ReferenceData = additionalData;
                }

                // Command-bar messages are ignored while the dialog is open, and the finally block
                // restores them even if the dialog throws. ParentForm must be a
                // WorkspaceRecordViewBase, or the cast throws.
                try
                {
                    ((WorkspaceRecordViewBase)ParentForm).IgnoreCommandBarMessages = true;

                    // Success needs both an OK result and a positive RecordId.
                    if (ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight), vd, null) == System.Windows.Forms.DialogResult.OK
                        && vd.RecordToEdit.RecordId > 0)
                    {
                        // The new row is sent to the Members workspace list with a refresh flag so
                        // that list can show the created member.
                        vd.RecordToEdit.IsWorkspaceListRowRefreshNeeded = true;
                        var msg = new WorkspaceListRefreshRecordMessage(vd.RecordToEdit, MemberData.ViewData.RecordList,
                            false);
                        Messenger.Default.Send(msg, WorkspaceTypeEnum.Members);

                        return vd.RecordToEdit.RecordId;
                    }
                }
                finally
                {
                    ((WorkspaceRecordViewBase)ParentForm).IgnoreCommandBarMessages = false;
                }

                // A return of 0 tells AddNewAssoc that no member was created.
                return 0;
            }

            
            private MemberQuickSearchResultDto GetNewlyCreatedMemberById(int memberId)
            {
                // If the data service returns null, an empty result DTO is returned instead of
                // null.
                var member = DataSvc.Get<MemberDto>(memberId);

                if (member == null)
                    return new MemberQuickSearchResultDto();

                return new MemberQuickSearchResultDto
                {
                    RecordId = member.MemberId, 
                    DisplayName = member.MemberFullName, 
                    EmailAddress = member.Email, 
                    FirstName =member.FirstName
                };
            }

        #endregion
    }
}

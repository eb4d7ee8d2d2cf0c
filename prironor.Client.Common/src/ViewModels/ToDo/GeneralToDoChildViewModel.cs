/*
 * Edits one to-do whose owner is a member, a group or the current user, chosen by a to-do type
 * whose DataValueProperty is 1, 2 or 3. The selected type decides which name list shows and raises
 * OnToDoTypeChanged. A new record gets default dates and is assigned to the current user. Toggling
 * completion fills or clears the completed fields. On save, the chosen type and name are copied
 * into the record's owner fields before the update.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.ToDo
{
   public class GeneralToDoChildViewModel : MtListMaintChildViewModel<GeneralToDoDto>
   {
      private const int ToDoMember = 1;
      private const int ToDoGroup = 2;
      private const int ToDoUser = 3;

      /// <summary>
      /// Raised with the new type value when the type changes outside initialization.
      /// </summary>
      public event EventHandler<int> OnToDoTypeChanged;

      public GeneralToDoChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
      {
      }

      #region Properties

      private BindingList<ToDoTypeDto> _toDoTypeList;
      public BindingList<ToDoTypeDto> ToDoTypeList
      {
         get => _toDoTypeList;
         set => SetValue(ref _toDoTypeList, value);
      }

      private ToDoTypeDto _selectedToDoType;
      public ToDoTypeDto SelectedToDoType
      {
         get => _selectedToDoType;
         set
         {
            // Stops here when SetValue reports no change, so re-selecting the same type raises
            // nothing.
            if (!SetValue(ref _selectedToDoType, value)) return;

            // Side effects are skipped during initialization and when Reset clears the type to
            // null. Choosing the user type also assigns the current user's name.
            if (!IsInitializing && value != null)
            {
               if (value.DataValueProperty == ToDoUser) RecordToEdit.AssignedTo = DataSvc.CurrentUserName;
               RaisePropertyChanged(nameof(IsToDoTypeSelectionEnabled));
               RaisePropertyChanged(nameof(IsMemberNameListVisible));
               RaisePropertyChanged(nameof(IsGroupNameListVisible));
               RaisePropertyChanged(nameof(IsAssignedToVisible));
               OnToDoTypeChanged?.Invoke(this, value.DataValueProperty);
            }
         }
      }

      private bool IsUserToDo => SelectedToDoType?.DataValueProperty == ToDoUser;

      /// <summary>
      /// The assigned-to text shows for user to-dos, and for any record while not editing.
      /// </summary>
      public bool IsAssignedToVisible => IsUserToDo || (RecordToEdit != null && !IsEditMode);

      /// <summary>
      /// Only an unsaved record in edit mode can change type, so a saved to-do keeps its owner
      /// kind.
      /// </summary>
      public bool IsToDoTypeSelectionEnabled => IsEditMode && !RecordToEdit.IsLinkedToDatabase;

      /// <summary>
      /// The member list shows only in edit mode with the member type.
      /// </summary>
      public bool IsMemberNameListVisible => IsEditMode && SelectedToDoType?.DataValueProperty == ToDoMember;

      /// <summary>
      /// The group list shows only in edit mode with the group type.
      /// </summary>
      public bool IsGroupNameListVisible => IsEditMode && SelectedToDoType?.DataValueProperty == ToDoGroup;

      private BindingList<MemberNameListDto> _memberNameList;
      public BindingList<MemberNameListDto> MemberNameList
      {
         get => _memberNameList;
         set => SetValue(ref _memberNameList, value);
      }

      private MemberNameListDto _selectedMemberName;
      public MemberNameListDto SelectedMemberName
      {
         get => _selectedMemberName;
         set => SetValue(ref _selectedMemberName, value);
      }

      private BindingList<GroupNameListDto> _groupNameList;
      public BindingList<GroupNameListDto> GroupNameList
      {
         get => _groupNameList;
         set => SetValue(ref _groupNameList, value);
      }

      private GroupNameListDto _selectedGroupName;
      public GroupNameListDto SelectedGroupName
      {
         get => _selectedGroupName;
         set => SetValue(ref _selectedGroupName, value);
      }

      public string UserName => DataSvc.CurrentUserName;

      #endregion

      protected override IResult OnInitialize(object[] args)
      {
         var setupListResult = SetupLists();
         if (setupListResult.IsError) return setupListResult;

         // Each new record to edit passes through RecordToEditChanged, which resets the selections
         // and applies new-record defaults.
         OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };
         // The type and name lists follow the edit mode too, so Add enables the type of a new to-do.
         OnChildRecordEditModeChanged += (b, e) =>
         {
            RaisePropertyChanged(nameof(IsToDoTypeSelectionEnabled));
            RaisePropertyChanged(nameof(IsMemberNameListVisible));
            RaisePropertyChanged(nameof(IsGroupNameListVisible));
            RaisePropertyChanged(nameof(IsAssignedToVisible));
         };
         return new Ok();
      }

      public override bool SaveChanges()
      {
         if (!IsSaveAllowed) return false;

         // Clearing IsCopy ends copy handling, since RecordToEditChanged reapplies list selections
         // only for copies.
         RecordToEdit.UpdatedDate = DateTime.Now;
         RecordToEdit.IsCopy = false;

         //ensure that the assigned ID field is set appropriately. This is the ID of the ToDo's 'owner'. 
         SetToDoTypeAssignedId();
         var result = DataSvc.Update(RecordToEdit);

         if (result.IsError)
         {
            ExceptionSvc.HandleErrorResult(result);
            return false;
         }

         // After a successful save, edit mode ends, listeners are notified, and the list entries
         // are re-selected from the saved RecordType and assigned ids.
         IsEditMode = false;
         NotifySaveComplete();
         SetListSelections();
         return true;
      }

      /// <summary>
      /// A null type skips the setter's side effects. SetListSelections then restores the
      /// selections from RecordToEdit when one is set.
      /// </summary>
      protected override void Reset()
      {
         SelectedGroupName = null;
         SelectedMemberName = null;
         SelectedToDoType = null;
         SetListSelections();
      }

      private void RecordToEditChanged()
      {
         // Resetting first keeps the previous record's selections from carrying over. A null
         // record leaves everything cleared.
         Reset();

         if (RecordToEdit == null)
         {
            return;
         }

         // Defaults apply only to a brand-new record, not to a loaded or copied one. For example,
         // it is created now, due one day later, and owned by the current user as a user to-do:
         // RecordType 3, with RecordId set to the current user id.
         if (!RecordToEdit.IsLinkedToDatabase && !RecordToEdit.IsCopy)
         {
            RecordToEdit.UpdatedDate = DateTime.Now;
            RecordToEdit.CreatedDate = DateTime.Now;
            RecordToEdit.CreatedByUserId = DataSvc.CurrentUserId;
            RecordToEdit.CreatedByUserName = DataSvc.CurrentUserName;
            RecordToEdit.DueDate = DateTime.Now.AddDays(1);
            RecordToEdit.CompletedDate = null;
            RecordToEdit.CompletedByUserId = 0;
            RecordToEdit.IsComplete = false;
            RecordToEdit.AssignedTo = DataSvc.CurrentUserName;
            RecordToEdit.RecordType = ToDoUser;
            RecordToEdit.RecordId = DataSvc.CurrentUserId;
         }

         RecordToEdit.SetClean();

         // A copy is not linked, so Reset restored only its type; it is selected again here after
         // the reset.
         if (RecordToEdit.IsCopy) SetListSelections();

         // Unsubscribing before subscribing keeps a record that becomes the record to edit again
         // from getting the handler twice.
         RecordToEdit.OnCompletedStatusChanged -= RecordToEdit_OnCompletedStatusChanged;
         RecordToEdit.OnCompletedStatusChanged += RecordToEdit_OnCompletedStatusChanged;
      }

      private void RecordToEdit_OnCompletedStatusChanged(object sender, bool isCompleted)
      {
         // Marking complete records the current user and keeps any existing completed date.
         // Unmarking clears the user id, the user name and the date.
         if (isCompleted)
         {
            RecordToEdit.CompletedByUserId = DataSvc.CurrentUserId;
            RecordToEdit.CompletedByUserName = DataSvc.CurrentUserName;
            if (!RecordToEdit.CompletedDate.HasValue) RecordToEdit.CompletedDate = DateTime.Now;
         }
         else
         {
            RecordToEdit.CompletedByUserId = 0;
            RecordToEdit.CompletedByUserName = null;
            RecordToEdit.CompletedDate = null;
         }
      }

      /// <summary>
      /// The type list is read synchronously, and the two name lists block on their tasks through
      /// Result. Any exception, including an AggregateException from a task, becomes a DbError.
      /// </summary>
      protected override IResult SetupLists()
      {
         try
         {
            ToDoTypeList = DataSvc.GetCollection<ToDoTypeDto>();

            MemberNameList = DataSvc.GetCollectionAsync<MemberNameListDto>().Result;
            GroupNameList = DataSvc.GetCollectionAsync<GroupNameListDto>().Result;
         }
         catch (Exception ex)
         {
            return new DbError(ex);
         }

         return new Ok();
      }

      protected override void SetListSelections()
      {
         if (RecordToEdit == null) return;

         // The type is looked up from the record's RecordType through the drop-down service.
         SelectedToDoType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.RecordType, ToDoTypeList);

         // Name selections are restored only for saved records, by matching the stored member or
         // group id. A user to-do selects no name.
         if (RecordToEdit.IsLinkedToDatabase)
         {
            switch (SelectedToDoType.DataValueProperty)
            {
               case ToDoMember:
                  SelectedMemberName = MemberNameList.FirstOrDefault(p => p.MemberId == RecordToEdit.AssignedMemberId);
                  break;
               case ToDoGroup:
                  SelectedGroupName = GroupNameList.FirstOrDefault(p => p.GroupId == RecordToEdit.AssignedGroupId);
                  break;
            }
         }
      }

      /// <summary>
      /// Ensure that the 'AssignedId' of the ToDo records is set correctly.
      /// This is the ID value of the record the ID is assigned to.
      /// </summary>
      private void SetToDoTypeAssignedId()
      {
         // The assigned ids are not saved; the database takes the owner from RecordType and RecordId.
         RecordToEdit.RecordType = SelectedToDoType.DataValueProperty;
         // For a member or group, the matching name selection supplies the id and display name.
         // Any other type assigns the current user. For example, a group with id 7 sets
         // AssignedGroupId and RecordId to 7 and AssignedTo to the group's name.
         switch (SelectedToDoType.DataValueProperty)
         {
            case ToDoMember:
               RecordToEdit.AssignedMemberId = SelectedMemberName.MemberId;
               RecordToEdit.AssignedTo = SelectedMemberName.FullName;
               RecordToEdit.RecordId = SelectedMemberName.MemberId;
               break;
            case ToDoGroup:
               RecordToEdit.AssignedGroupId = SelectedGroupName.GroupId;
               RecordToEdit.AssignedTo = SelectedGroupName.GroupName;
               RecordToEdit.RecordId = SelectedGroupName.GroupId;
               break;
            default:
               RecordToEdit.AssignedUserId = DataSvc.CurrentUserId;
               RecordToEdit.AssignedTo = DataSvc.CurrentUserName;
               RecordToEdit.RecordId = DataSvc.CurrentUserId;

               break;
         }
      }
   }
}

/*
 * Lists the current user's to-dos, filtered through a preferences-backed settings dialog, and
 * handles copying, deleting and opening the selected ones. Four grid preferences are loaded at
 * initialization into a view data object that the dialog edits. When the dialog reports changes,
 * the grid reloads and the active-settings state is refreshed. Deletion checks member and group
 * delete permissions for the whole selection before confirming and removing records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;

namespace prironor.Client.Common.ViewModels.ToDo
{
   public class GeneralToDoParentViewModel : MtListMaintParentViewModel<GeneralToDoDto>
   {
      #region Member Variables

      /// <summary>
      /// These are the same RecordType values the child model uses; user to-dos need no constant
      /// here.
      /// </summary>
      private const int ToDoMember = 1;
      private const int ToDoGroup = 2;

      private readonly IRemoteRecordService _remoteRecordSvc;

      #endregion

      public GeneralToDoParentViewModel(VmServicePkg svcPkg, IRemoteRecordService remoteRecordSvc) : base(svcPkg)
      {
         _remoteRecordSvc = remoteRecordSvc;
      }

      #region Properties

      private BindingList<GeneralToDoDto> _toDoList;
      public BindingList<GeneralToDoDto> ToDoList
      {
         get => _toDoList;
         set => SetValue(ref _toDoList, value);
      }

      /// <summary>
      /// Created once by LoadSettingsDictionary and reused each time the settings dialog opens, so
      /// it must exist before OpenListSettings runs.
      /// </summary>
      private ViewDataToDoGridPreferenceDto _settingsData;

      #endregion

      protected override IResult OnInitialize(object[] args)
      {
         // Settings load first because RefreshGridSettingsActiveStatus reads _settingsData. The
         // grid load result becomes the initialization result.
         LoadSettingsDictionary();

         return LoadGrid();
      }

      /// <summary>
      /// Get a copy of the selected record that can be saved as a new record
      /// </summary>
      /// <returns></returns>
      protected override GeneralToDoDto GetRecordCopy()
      {
         if (SelectedRecord == null) return null;

         // The copy is a new unsaved to-do: id zero, unlinked, a star-prefixed description, not
         // complete, created now by the current user. IsCopy makes the child keep the copied
         // assignment instead of applying new-record defaults.
         var copy = Mapper.DeepClone(SelectedRecord);
         copy.ToDoId = 0;
         copy.IsLinkedToDatabase = false;
         copy.Description = "*" + SelectedRecord.Description;
         copy.UpdatedDate = DateTime.Now;
         copy.IsComplete = false;
         copy.CreatedDate = DateTime.Now;
         copy.CreatedByUserId = DataSvc.CurrentUserId;
         copy.IsCopy = true;

         return copy;
      }

      public override void DeleteRecord()
      {
         // The permission check runs before the confirmation prompt, so a user without permission
         // is never asked.
         if (SelectedRecords == null) return;

         //trap for member or group id delete security checks.
         if (!ValidateOkToDeleteToDoType()) return;

         // The prompt is given the count of selected records, and declining deletes nothing.
         if (!InputSvc.DeleteRecord(SelectedRecords.Count)) return;

         foreach (var r in SelectedRecords)
         {
            // Unsaved records are only removed from the list. Saved ones are deleted first, and
            // the first failing delete stops the loop, keeping earlier deletions and leaving later
            // records in place.
            if (r.IsLinkedToDatabase)
            {
               var result = DataSvc.Delete(r);
               if (result.IsError)
               {
                  ExceptionSvc.HandleErrorResult(result);
                  return;
               }
            }

            RecordList.Remove(r);
            if (r == SelectedRecord) SelectedRecord = null;
         }
      }

      public override void SaveCompleted()
      {
      }

      public override void OpenListSettings()
      {
         var result = ViewSvc.OpenDialogWithParm("GeneralToDoGridSettingsView", _settingsData, ParentForm);
         // The grid reloads only when the dialog returns OK and reports changes; cancelling or
         // making no change keeps the current grid.
         if (result == System.Windows.Forms.DialogResult.OK && _settingsData.ChangesMade)
         {
            LoadGrid();
            RefreshGridSettingsActiveStatus();
         }
      }

      public void RefreshGridSettingsActiveStatus()
      {
         ListSettingsApplied(_settingsData.IsSettingsActive);
      }

      public void OpenSelectedRecord()
      {
         if (SelectedRecord == null) return;

         // User to-dos have no record to open, so nothing happens for them.
         switch (SelectedRecord.RecordType)
         {
            case ToDoMember:
               _remoteRecordSvc.OpenMember(SelectedRecord.AssignedMemberId, ParentForm, SelectedRecord.AssignedTo);
               break;
            case ToDoGroup:
               _remoteRecordSvc.OpenGroup(SelectedRecord.AssignedGroupId, ParentForm, SelectedRecord.AssignedTo);
               break;
         }
      }

      #region Private Methods

      private IResult LoadGrid()
      {
         try
         {
            ToDoList = DataSvc.GetCollection<GeneralToDoDto>(DataSvc.CurrentUserId);
         }
         catch (Exception ex)
         {
            return new DbError(ex);
         }

         // The same list becomes RecordList, so the base class works on the grid's data, and the
         // first record is selected.
         RecordList = ToDoList;
         SelectedRecord = RecordList?.FirstOrDefault();

         return new Ok();
      }

      private void LoadSettingsDictionary()
      {
         // The preferences the grid settings window sets; the list is read by them.
         var prefList = new List<Preference>
         {
            Preference.TodIncludeMembers,
            Preference.TodIncludeGroups,
            Preference.TodIncludeFuture,
            Preference.TodIncludeComplete
         };

         var userPreferenceList = new List<Shared.DTOs.Picklists.UserPreferenceDto>();

         // One preference is read per key in prefList's order, so the two lists passed below line
         // up by index.
         foreach (var pref in prefList) userPreferenceList.Add(DataSvc.GetPreference(pref));

         _settingsData = new ViewDataToDoGridPreferenceDto(prefList, userPreferenceList);

         // Reads _settingsData, so it must follow the assignment above.
         RefreshGridSettingsActiveStatus();
      }

      private bool ValidateOkToDeleteToDoType()
      {
         // Each owner kind is checked only when the selection holds such a to-do. Either refusal
         // shows a warning and cancels the whole delete, so a selection with one member and one
         // group to-do needs both permissions.
         if (SelectedRecords.Exists(p => p.RecordType == ToDoMember))
         {
            if (!SecuritySvc.CheckAllowed(SecurityKey.DeleteMemberToDo, false))
            {
               Messenger.Default.Send(new NotificationWarningMessage("Your security permissions do not allow you to delete Member ToDo items."));
               return false;
            }
         }

         if (SelectedRecords.Exists(p => p.RecordType == ToDoGroup))
         {
            if (!SecuritySvc.CheckAllowed(SecurityKey.DeleteGroupToDo, false))
            {
               Messenger.Default.Send(new NotificationWarningMessage("Your security permissions do not allow you to delete Group ToDo items."));
               return false;
            }
         }

         return true;
      }


      #endregion
   }
}

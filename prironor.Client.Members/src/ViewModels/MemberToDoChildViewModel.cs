using System;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
  /// <summary>
  /// Child editor for one member to-do task; it stamps defaults on new records and tracks who
  /// completed the task.
  /// </summary>
  public class MemberToDoChildViewModel :
    MtListMaintChildViewModel<prironor.Shared.DTOs.Members.MemberToDoDto>
  {
    //
    // Constructors
    //
    public MemberToDoChildViewModel(VmServicePkg svcPkg)
      : base(svcPkg)
    {
    }

    //
    // Inherited
    //
    protected override IResult OnInitialize(
      params object[] args)
    {
      //
      // Record To Edit changed (record may be set to new)
      //
      OnRecordToEditChanged += (e,
                                p) => {
        RecordToEditChanged();

        //
        // Return the result. 
        //
        return;
      };

      //
      // Finished
      //
      return new Ok();
    }

    public override bool SaveChanges()
    {
      if (!IsSaveAllowed)
        return false;

      // Leaving edit mode before notifying lets the parent's save handler see the editor as
      // finished.
      IsEditMode = false;
      NotifySaveReady();
      return true;
    }


    /// <summary>
    /// Unhooks the completion handler from the outgoing record so an old record no longer writes
    /// completion fields.
    /// </summary>
    protected override void Reset()
    {
      if (RecordToEdit != null)
        RecordToEdit.OnCompletedStatusChanged -= RecordToEdit_OnCompletedStatusChanged;
    }

    //
    // Override event handler to initialize record
    //
    private void RecordToEditChanged()
    {
      //
      // Reset changed Lists/Selections
      //
      Reset();

      //
      // No record selected
      //
      if (RecordToEdit == null)
        return;

      //
      // Always determine if its a NEW record
      //
      if (!RecordToEdit.IsLinkedToDatabase &&
          RecordToEdit.AssignedMemberId == 0)
      {
        // A record counts as new only when it is not linked to the database and has no assigned
        // member id.
        RecordToEdit.UpdatedDate = DateTime.Now;
        RecordToEdit.CreatedDate = DateTime.Now;
        RecordToEdit.CreatedByUserId = DataSvc.CurrentUserId;
        RecordToEdit.CreatedByUserName = DataSvc.CurrentUserName;

        // New tasks default to being due one day from now, not complete, with zero advance days.
        RecordToEdit.DueDate = DateTime.Now.AddDays(1);
        RecordToEdit.CompletedDate = null;
        RecordToEdit.CompletedByUserId = 0;
        RecordToEdit.IsComplete = false;
        RecordToEdit.AdvanceDays = 0;
        RecordToEdit.RecordType = ToDoTypeEnum.Member;
      }
      else
        RecordToEdit.UpdatedDate = DateTime.Now;


      //
      // Always set record not-dirty
      //
      RecordToEdit.SetClean();

      //
      // Register to know when the completed status changes
      //
      RecordToEdit.OnCompletedStatusChanged -= RecordToEdit_OnCompletedStatusChanged;
      // The unsubscribe just before this keeps the handler from being attached twice when the same
      // record is selected again.
      RecordToEdit.OnCompletedStatusChanged += RecordToEdit_OnCompletedStatusChanged;
    }


    /// <summary>
    /// Keeps completion fields consistent with the flag: set, user and date are filled in, cleared,
    /// all three are reset.
    /// </summary>
    private void RecordToEdit_OnCompletedStatusChanged(
      object sender,
      bool isCompleted)
    {
      if (isCompleted)
      {
        RecordToEdit.CompletedByUserId = DataSvc.CurrentUserId;
        RecordToEdit.CompletedByUserName = DataSvc.CurrentUserName;
        //
        // Only set the Date if it has not been set.
        // This allows the user to manually add a date
        //
        if (RecordToEdit.CompletedDate == null)
          RecordToEdit.CompletedDate = DateTime.Now;
      }
      else
      {
        RecordToEdit.CompletedByUserId = 0;
        RecordToEdit.CompletedByUserName = null;
        RecordToEdit.CompletedDate = null;
      }
    }
  } //Class
} //Namespace

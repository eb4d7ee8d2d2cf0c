using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
  /// <summary>
  /// Parent list of a group's item usage records; each save goes straight to the database through
  /// DataSvc.Update.
  /// </summary>
  public class GroupItemUsageParentViewModel :
    MtListMaintParentViewModel<GroupItemUsageDto>
  {
    //
    // Fields
    //
    private int _groupId;
    /// <summary>
    /// Null means the auto-assign date preference has not been read yet; it is read once and then
    /// cached.
    /// </summary>
    private bool? _resetCopiedItemDate;

    //
    // Constructors
    //
    public GroupItemUsageParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer groupData)
      : base(svcPkg)
    {
      GroupData = groupData as GroupDataContainer;
    }

    private GroupDataContainer GroupData { get; }

    private BindingList<GroupItemUsageDto> _itemUsageList;

    public BindingList<GroupItemUsageDto> ItemUsageList
    {
      get => _itemUsageList;
      set => SetValue(ref _itemUsageList, value);
    }


    //
    // Inherited
    //
    protected override IResult OnInitialize(
      params object[] args)
    {
      _groupId = GroupData.GeneralData.GroupId;

      try
      {
        ItemUsageList = DataSvc.GetCollection<GroupItemUsageDto>(_groupId);
      }
      catch (Exception ex)
      {
        return new DbError(ex);
      }

      RecordList = ItemUsageList;
      // Selects the first record, or null when the list is empty or was not loaded.
      SelectedRecord = RecordList?.FirstOrDefault();

      //
      // Finished
      //
      return new Ok();
    }

    //
    // Never let the user make changes to existing records
    // create new record from existing when copying
    //
    protected override GroupItemUsageDto GetRecordCopy()
    {
      if (SelectedRecord == null)
        return null;

      if (_resetCopiedItemDate == null)
      {
        var pref = DataSvc.GetPreference(Preference.IsItemUsageDateAutoAssignEnabled);
        _resetCopiedItemDate = pref.BoolValueDisplay;
      }

      // Returns a deep clone with id 0 and no database link, so saving it inserts a new record and
      // leaves the source as it was.
      var newRecord = Mapper.DeepClone(SelectedRecord);
      newRecord.GroupItemUsageId = 0;
      newRecord.IsLinkedToDatabase = false;

      //
      // Auto set dates on copied items
      //
      if (_resetCopiedItemDate == true)
        newRecord.DateValue1 = DateTime.Now;

      newRecord.UpdatedDate = DateTime.Now;

      return newRecord;
    }

    //
    // Intercept: Extra changes/validation on the current record
    //
    public override void SaveReady()
    {

      // Only unlinked records get the group id here; existing records keep the group id they
      // already have.
      if (!SelectedRecord.IsLinkedToDatabase)
        SelectedRecord.GroupId = _groupId;

      SelectedRecord.UpdatedDate = DateTime.Now;

      var updateResult = DataSvc.Update(SelectedRecord);
      // Update errors are shown to the user and not passed back to the caller.
      if (updateResult.IsError)
        ExceptionSvc.HandleErrorResult(updateResult);
    }
  }
}

/*
 * Loads one member's item-usage records into a bindable list, hands it to the base class as the
 * record list and selects the first record. Copying never edits the selected record: it
 * deep-clones it into a new unsaved one. The date-reset preference is read on the first copy and
 * cached. Saving stamps the record and sends it to the data service, passing any error result to
 * the exception service. OnInitialize must run before copy or save, because it sets _memberId.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
  public class MemberItemUsageParentViewModel :
    MtListMaintParentViewModel<MemberItemUsageDto>
  {
    //
    // Fields
    //
    private int _memberId;
    /// <summary>
    /// Null until the first copy reads the preference, so later copies skip the lookup.
    /// </summary>
    private bool? _resetCopiedItemDate;

    //
    // Constructors
    //
    public MemberItemUsageParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData)
      : base(svcPkg)
    {
      // The cast yields null for any other container type, and OnInitialize would then fail
      // reading GeneralData.
      MemberData = memberData as MemberDataContainer;
    }

    private MemberDataContainer MemberData { get; }

    private BindingList<MemberItemUsageDto> _itemUsageList;

    public BindingList<MemberItemUsageDto> ItemUsageList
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
      _memberId = MemberData.GeneralData.MemberId;

      try
      {
        ItemUsageList = DataSvc.GetCollection<MemberItemUsageDto>(_memberId);
      }
      catch (Exception ex)
      {
        // On a load failure, the method returns before RecordList and SelectedRecord are set.
        return new DbError(ex);
      }

      RecordList = ItemUsageList;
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
    protected override MemberItemUsageDto GetRecordCopy()
    {
      if (SelectedRecord == null)
        return null;

      if (_resetCopiedItemDate == null)
      {
        var pref = DataSvc.GetPreference(Preference.IsItemUsageDateAutoAssignEnabled);
        _resetCopiedItemDate = pref.BoolValueDisplay;
      }

      var newRecord = Mapper.DeepClone(SelectedRecord);
      // A zero id and a cleared link flag mark the clone as new, so SaveReady gives it _memberId.
      newRecord.MemberItemUsageId = 0;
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

      // Only new records take the member id; records already linked keep theirs.
      if (!SelectedRecord.IsLinkedToDatabase)
        SelectedRecord.MemberId = _memberId;

      SelectedRecord.UpdatedDate = DateTime.Now;

      var updateResult = DataSvc.Update(SelectedRecord);
      if (updateResult.IsError)
        ExceptionSvc.HandleErrorResult(updateResult);
    }
  }
}

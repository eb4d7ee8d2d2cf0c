/*
 * Loads the phone type list, selects its first entry, builds copies of the selected entry and
 * merges selected entries through the injected merge service. OnInitialize has to run first,
 * because GetRecordCopy and MergeRecords both read RecordList and the selection it sets up.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists;

public class PhoneTypeParentViewModel : MtSystemListParentViewModel<PhoneTypeListDto> {
    private readonly IMergeService _mergeSvc;

    public PhoneTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) : base(svcPkg) {
        _mergeSvc = mergeSvc;
    }

    protected override IResult OnInitialize(object[] args) {
        try {
            RecordList = DataSvc.GetCollection<PhoneTypeListDto>();
        }
        catch (Exception e) {
            return new DbError(e);
        }

        SelectedRecord = RecordList?.FirstOrDefault();
        return Ok.Result;
    }

    /// <summary>
    /// Returns null with nothing selected. Otherwise the deep clone gets id 0, has all three
    /// default flags (home, work, other) and its link flag cleared, and gets a "*" name prefix, so
    /// "Mobile" becomes "*Mobile".
    /// </summary>
    protected override PhoneTypeListDto? GetRecordCopy() {
        if (SelectedRecord == null) return null;

        var curCopy = Mapper.DeepClone(SelectedRecord);

        curCopy.PhoneTypeId = 0;
        curCopy.IsDefaultHome = false;
        curCopy.IsDefaultWork = false;
        curCopy.IsDefaultOther = false;
        curCopy.IsLinkedToDatabase = false;
        curCopy.PhoneTypeName = "*" + curCopy.PhoneTypeName;

        return curCopy;
    }

    /// <summary>
    /// The merge works on SelectedRecords within RecordList, tagged as phone types. A cancel
    /// returns quietly, an error goes to ExceptionSvc, and only success posts "Merge Completed".
    /// </summary>
    public override void MergeRecords() {
        var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.PhoneType);
        if (result.IsCancel) return;
        if (result.IsError) {
            ExceptionSvc.HandleErrorResult(result);
            return;
        }

        Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
    }

    public override void SaveCompleted() { }
}

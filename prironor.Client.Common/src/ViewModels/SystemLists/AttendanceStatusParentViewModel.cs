/*
 * Loads the attendance status list, selects its first entry, builds copies of the selected entry
 * and merges selected entries through the injected merge service. OnInitialize has to run first so
 * that RecordList and SelectedRecord hold data, because GetRecordCopy and MergeRecords both read
 * that state.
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

public class AttendanceStatusParentViewModel : MtSystemListParentViewModel<AttendanceStatusListDto> {
    private readonly IMergeService _mergeSvc;

    public AttendanceStatusParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) : base(svcPkg) {
        _mergeSvc = mergeSvc;
    }

    protected override IResult OnInitialize(object[] args) {
        try {
            RecordList = DataSvc.GetCollection<AttendanceStatusListDto>();
        }
        catch (Exception e) {
            return new DbError(e);
        }

        SelectedRecord = RecordList?.FirstOrDefault();
        return Ok.Result;
    }

    /// <summary>
    /// Returns null with nothing selected. Otherwise the deep clone gets id 0, loses its default
    /// and link flags, and gets a "*" name prefix, so "Present" becomes "*Present" while the source
    /// entry stays unchanged.
    /// </summary>
    protected override AttendanceStatusListDto? GetRecordCopy() {
        if (SelectedRecord == null) return null;

        var curCopy = Mapper.DeepClone(SelectedRecord);

        curCopy.AttendanceStatusId = 0;
        curCopy.IsDefault = false;
        curCopy.IsLinkedToDatabase = false;
        curCopy.AttendanceStatusName = "*" + curCopy.AttendanceStatusName;

        return curCopy;
    }

    /// <summary>
    /// A cancelled merge returns quietly and an error goes to ExceptionSvc. Only a successful merge
    /// posts the "Merge Completed" notification.
    /// </summary>
    public override void MergeRecords() {
        var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.AttendanceStatus);
        if (result.IsCancel) return;
        if (result.IsError) {
            ExceptionSvc.HandleErrorResult(result);
            return;
        }

        Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
    }

    public override void SaveCompleted() { }
}

/*
 * Loads the activity location list and builds editable copies of the selected entry. OnInitialize
 * fills RecordList and selects its first entry. GetRecordCopy clones whatever SelectedRecord holds
 * when it is called.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists;

public class ActivityLocationParentViewModel : MtSystemListParentViewModel<ActivityLocationListDto> {
    public ActivityLocationParentViewModel(VmServicePkg svcPkg) : base(svcPkg) {}

    protected override IResult OnInitialize(object[] args) {
        try {
            RecordList = DataSvc.GetCollection<ActivityLocationListDto>();
        }
        catch (Exception e) {
            // A load failure is returned as a DbError wrapping the exception, and the selection is
            // left unset.
            return new DbError(e);
        }
        SelectedRecord = RecordList?.FirstOrDefault();
        return Ok.Result;
    }
    
    /// <summary>
    /// Returns null with nothing selected. Otherwise the deep clone gets id 0, has its link flag
    /// cleared, gets a "*" name prefix ("Office" becomes "*Office") and has its code emptied, so
    /// the source entry stays unchanged.
    /// </summary>
    protected override ActivityLocationListDto? GetRecordCopy() {
        if (SelectedRecord == null) return null;

        var curCopy = Mapper.DeepClone(SelectedRecord);
        curCopy.LocationId = 0;
        curCopy.IsLinkedToDatabase = false;
        curCopy.LocationName = "*" + curCopy.LocationName;
        curCopy.LocationCode = String.Empty;
            
        return curCopy;
    }
    public override void SaveCompleted() { }
}

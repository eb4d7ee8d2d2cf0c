/*
 * Loads the state list and builds editable copies of the selected entry. OnInitialize fills
 * RecordList and selects its first entry, and GetRecordCopy clones whatever SelectedRecord holds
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

public class StateParentViewModel : MtSystemListParentViewModel<StateListDto> {

    public StateParentViewModel(VmServicePkg svcPkg) : base(svcPkg) {}

    protected override IResult OnInitialize(object[] args) {
        try {
            RecordList = DataSvc.GetCollection<StateListDto>();
        }
        catch (Exception e) {
            return new DbError(e);
        }
        SelectedRecord = RecordList?.FirstOrDefault();
        return Ok.Result;
    }
    
    /// <summary>
    /// Returns null with nothing selected. Otherwise the deep clone gets id 0, loses its default
    /// and link flags, gets a "*" name prefix ("Ohio" becomes "*Ohio") and has its abbreviation
    /// emptied.
    /// </summary>
    protected override StateListDto? GetRecordCopy() {
        if (SelectedRecord == null) return null;

        var curCopy = Mapper.DeepClone(SelectedRecord);
        curCopy.StateId = 0;
        curCopy.IsDefault = false;
        curCopy.IsLinkedToDatabase = false;
        curCopy.StateName = "*" + curCopy.StateName;
        curCopy.StateAbbr = String.Empty;
            
        return curCopy;
    }
    public override void SaveCompleted() { }
}

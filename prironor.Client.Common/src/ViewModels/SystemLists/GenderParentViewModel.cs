/*
 * Loads the gender list and builds editable copies of the selected entry. OnInitialize fills
 * RecordList and selects its first entry, or null when the list is empty or missing. GetRecordCopy
 * clones whatever SelectedRecord holds when it is called.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists;

public class GenderParentViewModel : MtSystemListParentViewModel<GenderListDto> {
    
    public GenderParentViewModel(VmServicePkg svcPkg) : base(svcPkg) {
    }

    protected override IResult OnInitialize(object[] args) {
        try {
            RecordList = DataSvc.GetCollection<GenderListDto>();
        }
        catch (Exception e) {
            return new DbError(e);
        }

        SelectedRecord = RecordList?.FirstOrDefault();
        return Ok.Result;
    }

    /// <summary>
    /// Returns null with nothing selected. Otherwise the deep clone gets id 0, loses its default
    /// and link flags, gets a "*" name prefix and has its abbreviation emptied, so the source entry
    /// stays unchanged.
    /// </summary>
    protected override GenderListDto? GetRecordCopy() {
        if (SelectedRecord == null) return null;
        
        var curCopy = Mapper.DeepClone(SelectedRecord);

        curCopy.GenderId = 0;
        curCopy.IsDefault = false;
        curCopy.IsLinkedToDatabase = false;
        curCopy.GenderName = "*" + curCopy.GenderName;
        curCopy.GenderAbbr = String.Empty;

        return curCopy;
    }

    public override void SaveCompleted() { }
}

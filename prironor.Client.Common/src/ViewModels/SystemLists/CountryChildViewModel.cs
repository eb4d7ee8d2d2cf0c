/*
 * Edits one country entry and keeps its address format in step with a drop-down. OnInitialize
 * loads the formats, which also selects the one matching RecordToEdit, and subscribes to record
 * changes only if that load succeeds. Picking a format writes its id and name into the record.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists;

public class CountryChildViewModel : MtSystemListChildViewModel<CountryListDto> {
    private BindingList<AddressFormatDto> _addressFormats;
    private AddressFormatDto _selectedAddressFormat;

    public CountryChildViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

    public BindingList<AddressFormatDto> AddressFormats {
        get => _addressFormats;
        set => SetValue(ref _addressFormats, value);
    }

    public AddressFormatDto SelectedAddressFormat {
        get => _selectedAddressFormat;
        set {
            // Copies into RecordToEdit only when SetValue reports a change, the value is not null
            // and a record is being edited.
            if (!SetValue(ref _selectedAddressFormat, value) || value == null || RecordToEdit == null) return;
            RecordToEdit.AddressFormatId = value.AddressFormatId;
            RecordToEdit.AddressFormatName = value.FormatName;
        }
    }

    protected override IResult OnInitialize(object[] args) {
        var result = SetupLists();
        if (result.IsError) return result;

        OnRecordToEditChanged += (_, _) => { RecordToEditChanged(); };

        return Ok.Result;
    }

    public override bool SaveChanges() {
        if (!IsSaveAllowed) return false;
        // Check for Duplicate
        if (!CheckForDuplicate(true)) return false;

        // The old default is removed only after the update succeeds. An error from either step
        // goes to ExceptionSvc, and the method returns false with edit mode still on.
        var result = DataSvc.Update(RecordToEdit);
        if(!result.IsError) result = FindAndRemoveOldDefault();

        if (result.IsError) {
            ExceptionSvc.HandleErrorResult(result);
            return false;
        }

        NotifySaveComplete();
        IsEditMode = false;
        return true;
    }

    protected override IResult SetupLists() {
        try {
            AddressFormats = DataSvc.GetCollection<AddressFormatDto>();
        }
        catch (Exception e) {
            return new DbError(e);
        }

        // Runs only after a successful load, so the lookup below searches the freshly loaded
        // formats.
        SetListSelections();

        return Ok.Result;
    }

    protected override void SetListSelections() {
        if (RecordToEdit == null) return;
        // Does nothing without a record. Otherwise the found format passes through the setter
        // above, which writes its id and name back into RecordToEdit.
        SelectedAddressFormat = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AddressFormatId, AddressFormats)!;
    }
}

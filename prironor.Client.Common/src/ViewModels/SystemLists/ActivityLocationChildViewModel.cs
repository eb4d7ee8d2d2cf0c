/*
 * Edits one activity location record and lets the user pick its location type from a list supplied
 * by the data service. OnInitialize loads the location types and preselects the entry matching the
 * record's LocationTypeId. It then attaches a handler, so later record changes go through
 * RecordToEditChanged. Picking a type copies its id and name into RecordToEdit, and SaveChanges
 * checks for duplicates, writes the record and leaves edit mode.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class ActivityLocationChildViewModel : MtSystemListChildViewModel<ActivityLocationListDto>
    {
        private BindingList<LocationTypeListDto> _locationTypes;
        private LocationTypeListDto _selectedLocationType;

        public ActivityLocationChildViewModel(VmServicePkg svcPkg)
            : base(svcPkg)
        {
        }

        #region UI Bound Properties

        public BindingList<LocationTypeListDto> LocationTypes { get => _locationTypes; set => SetValue(ref _locationTypes, value); }
        public LocationTypeListDto SelectedLocationType
        {
            get => _selectedLocationType;
            set
            {
                // When SetValue returns false, the setter stops here, so choosing the same entry
                // again writes nothing back.
                if (!SetValue(ref _selectedLocationType, value))
                {
                    return;
                }

                // Selections made while initializing are derived from the record itself, so they
                // are not copied back. A null selection, as set by Reset, leaves the record's type
                // fields as they are.
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.LocationTypeId = value.LocationTypeId;
                    RecordToEdit.LocationTypeName = value.LocationTypeName;
                }
            }
        }

        #endregion UI Bound Properties

        protected override IResult OnInitialize(object[] args)
        {

            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }


            // The handler is attached only after the lists have loaded. An error return above
            // leaves no handler attached.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            var isValid = CheckForDuplicate(true);

            if (!isValid)
            {
                return false;
            }

            // This point is reached only when saving is allowed and no duplicate was found. A
            // failed update goes to ExceptionSvc, and the view model stays in edit mode.
            var result = DataSvc.Update(RecordToEdit);

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }

        protected override void Reset()
        {
            SelectedLocationType = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                LocationTypes = DataSvc.GetCollection<LocationTypeListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            SetListSelections();

            return new Ok();
        }

        protected override void SetListSelections()
        {
            if (RecordToEdit != null)
            {
                SelectedLocationType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.LocationTypeId, LocationTypes);
            }
        }
    }
}

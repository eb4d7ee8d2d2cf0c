/*
 * Backs the editors for several system lists. Each child view model loads its lookup lists in
 * OnInitialize, starts listening for edit-record changes, and saves by checking duplicates,
 * updating the edited record and clearing any previous default, in that order. Each parent view
 * model loads the whole list, selects its first entry, builds unsaved starred copies of the
 * selection and merges selected records through an IMergeService. SystemListsViewModel loads the
 * list definitions for the running application type and splits them into self-parented and child
 * definitions.
 */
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
using prironor.Shared.Services;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class CityChildViewModel : MtSystemListChildViewModel<CityListDto>
    {
        public CityChildViewModel(VmServicePkg svcPkg) : base(svcPkg)  { }

        /// <summary>
        /// SetupLists runs before the change handler is attached; if it fails, its error is
        /// returned as is and the view model never reacts to edit-record changes.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) { return result; }

            OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };                  // Listen for record changes

            return new Ok();
        }

        /// <summary>
        /// Returns true only when every step passes, and only then leaves edit mode. For example, a
        /// record that fails the duplicate check is never sent to DataSvc, and a failed Update
        /// skips the default cleanup, reports the error and returns false with IsEditMode still
        /// true so the user can correct and retry.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) { return false; }

            if (!CheckForDuplicate(true)) { return false; }

            var result = DataSvc.Update(RecordToEdit);      // Update the record just Edited
            // The default cleanup runs only after a successful update, and its result replaces the
            // update's, so one error check below covers both steps.
            if (!result.IsError)
            {
                result = FindAndRemoveOldDefault();         // While the prior default may have been already unloaded, we make sure to try to turn it off
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Listeners are notified before edit mode ends, and only after the update and the
            // default cleanup have both succeeded.
            NotifySaveComplete();
            IsEditMode = false;
           
            return true;
        }
    }

    /// <summary>
    /// Uses the same initialize and save sequence as the city editor, applied to activity types.
    /// </summary>
    public class ActivityTypeChildViewModel : MtSystemListChildViewModel<ActivityTypeListDto>
    {
        public ActivityTypeChildViewModel(VmServicePkg svcPkg) : base(svcPkg)  { }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) { return result; }

            OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };                  // Listen for record changes

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) { return false; }

            if (!CheckForDuplicate(true)) { return false; }

            // Nothing is written before the save permission and duplicate checks both pass.
            var result = DataSvc.Update(RecordToEdit);      // Update the record just Edited
            if (!result.IsError)
            {
                result = FindAndRemoveOldDefault();         // While the prior default may have been already unloaded, we make sure to try to turn it off
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;
           
            return true;
        }
    }
    
    /// <summary>
    /// Holds the full county list, tracks the selected record and the multi-selection, and merges
    /// through the injected service.
    /// </summary>
    public class CountyParentViewModel : MtSystemListParentViewModel<CountyListDto>
    {
        /// <summary>
        /// Injected merge service; MergeRecords is its only user in this class.
        /// </summary>
        private readonly IMergeService _mergeSvc;

        public CountyParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc)
            : base(svcPkg)
        { 
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            // A load failure is returned as a DbError before SelectedRecord is touched, so the
            // previous selection remains.
            try { RecordList = DataSvc.GetCollection<CountyListDto>(); }
            catch (System.Exception ex) { return new DbError(ex); }

            // Selects the first county, or null when the list is null or empty, which
            // GetRecordCopy then answers with null.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override CountyListDto GetRecordCopy()
        {
            if (SelectedRecord == null) { return null; }

            // A deep clone keeps edits on the copy from reaching the selected record that still
            // sits in RecordList.
            var dto = Mapper.DeepClone(SelectedRecord);
            // Id 0 and IsLinkedToDatabase false mark the copy as a new, unsaved record that
            // carries none of the source record's database identity.
            dto.CountyId = 0;
            dto.IsDefault = false;                     // The copy should never be the default
            dto.IsLinkedToDatabase = false;
            // For example, a county named Lake comes back as *Lake, so the copy is easy to tell
            // apart in the list.
            dto.CountyName = "*" + dto.CountyName;    // Also put the * in front of the copy

            return dto;
        }

        public override void MergeRecords()
        {
            // The service gets the multi-selection, the full list and the list kind; a cancel
            // returns quietly, an error goes to ExceptionSvc, and only a clean result shows the
            // completion notice.
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.CountyList);
            if (result.IsCancel) { return; }
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Notify the User
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        /// <summary>
        /// Empty override; a completed save needs no follow-up on the county list.
        /// </summary>
        public override void SaveCompleted()
        {
            // Nothing to do for now.
        }
    }

    /// <summary>
    /// Same load, copy and merge behaviour as the county parent, for cities and with the CityList
    /// merge kind.
    /// </summary>
    public class CityParentViewModel : MtSystemListParentViewModel<CityListDto>
    {
        private readonly IMergeService _mergeSvc;

        public CityParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc)
            : base(svcPkg)
        { 
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try { RecordList = DataSvc.GetCollection<CityListDto>(); }
            catch (System.Exception ex) { return new DbError(ex); }

            // A null or empty city list leaves SelectedRecord null.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override CityListDto GetRecordCopy()
        {
            if (SelectedRecord == null) { return null; }

            var dto = Mapper.DeepClone(SelectedRecord);
            dto.CityId = 0;
            dto.IsDefault = false;                     // The copy should never be the default
            dto.IsLinkedToDatabase = false;
            // A city named Bay becomes *Bay in the copy.
            dto.CityName = "*" + dto.CityName;    // Also put the * in front of the copy

            return dto;
        }

        public override void MergeRecords()
        {
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.CityList);
            if (result.IsCancel) { return; }
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Notify the User
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        public override void SaveCompleted()
        { 
            // Nothing to do for now.
        }
    }
    
    /// <summary>
    /// Attendance roles follow the same initialize and save sequence as the city editor.
    /// </summary>
    public class AttendanceRoleChildViewModel : MtSystemListChildViewModel<AttendanceRoleListDto>
    {
        public AttendanceRoleChildViewModel(VmServicePkg svcPkg) : base(svcPkg)  { }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) { return result; }

            OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };                  // Listen for record changes

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) { return false; }

            // A duplicate stops the save with no update sent and edit mode left on.
            if (!CheckForDuplicate(true)) { return false; }

            var result = DataSvc.Update(RecordToEdit);      // Update the record just Edited
            if (!result.IsError)
            {
                result = FindAndRemoveOldDefault();         // While the prior default may have been already unloaded, we make sure to try to turn it off
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;
           
            return true;
        }
    }

    /// <summary>
    /// Activity type parent; the copy clears ActivityTypeId and the merge uses the ActivityTypeList
    /// kind.
    /// </summary>
    public class ActivityTypeParentViewModel : MtSystemListParentViewModel<ActivityTypeListDto>
    {
        private readonly IMergeService _mergeSvc;

        public ActivityTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc)
            : base(svcPkg)
        { 
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try { RecordList = DataSvc.GetCollection<ActivityTypeListDto>(); }
            catch (System.Exception ex) { return new DbError(ex); }

            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override ActivityTypeListDto GetRecordCopy()
        {
            if (SelectedRecord == null) { return null; }

            var dto = Mapper.DeepClone(SelectedRecord);
            dto.ActivityTypeId = 0;
            dto.IsDefault = false;                     // The copy should never be the default
            dto.IsLinkedToDatabase = false;
            // An activity type named Call would be copied as *Call.
            dto.ActivityTypeName = "*" + dto.ActivityTypeName;    // Also put the * in front of the copy

            return dto;
        }

        public override void MergeRecords()
        {
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.ActivityTypeList);
            if (result.IsCancel) { return; }
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Notify the User
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        public override void SaveCompleted()
        { 
            // Nothing to do for now.
        }
    }
    
    /// <summary>
    /// Location types use the city editor's sequence; IsSaveAllowed is checked first, so a
    /// disallowed save returns false without calling CheckForDuplicate.
    /// </summary>
    public class LocationTypeChildViewModel : MtSystemListChildViewModel<LocationTypeListDto>
    {
        public LocationTypeChildViewModel(VmServicePkg svcPkg) : base(svcPkg)  { }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) { return result; }

            OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };                  // Listen for record changes

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) { return false; }

            if (!CheckForDuplicate(true)) { return false; }

            var result = DataSvc.Update(RecordToEdit);      // Update the record just Edited
            if (!result.IsError)
            {
                result = FindAndRemoveOldDefault();         // While the prior default may have been already unloaded, we make sure to try to turn it off
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;
           
            return true;
        }
    }
    
    /// <summary>
    /// Attendance role parent, merging with the AttendanceRoleList kind.
    /// </summary>
    public class AttendanceRoleParentViewModel : MtSystemListParentViewModel<AttendanceRoleListDto>
    {
        private readonly IMergeService _mergeSvc;

        public AttendanceRoleParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc)
            : base(svcPkg)
        { 
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try { RecordList = DataSvc.GetCollection<AttendanceRoleListDto>(); }
            catch (System.Exception ex) { return new DbError(ex); }

            // First role, or null for a null or empty list.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override AttendanceRoleListDto GetRecordCopy()
        {
            if (SelectedRecord == null) { return null; }

            var dto = Mapper.DeepClone(SelectedRecord);
            dto.AttendanceRoleId = 0;
            dto.IsDefault = false;                     // The copy should never be the default
            dto.IsLinkedToDatabase = false;
            dto.AttendanceRoleName = "*" + dto.AttendanceRoleName;    // Also put the * in front of the copy

            return dto;
        }

        public override void MergeRecords()
        {
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.AttendanceRoleList);
            if (result.IsCancel) { return; }
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Notify the User
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        public override void SaveCompleted()
        { 
            // Nothing to do for now.
        }
    }
    
    /// <summary>
    /// Location type parent; copies clear LocationTypeId and the merge uses the LocationTypeList
    /// kind.
    /// </summary>
    public class LocationTypeParentViewModel : MtSystemListParentViewModel<LocationTypeListDto>
    {
        private readonly IMergeService _mergeSvc;

        public LocationTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc)
            : base(svcPkg)
        { 
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try { RecordList = DataSvc.GetCollection<LocationTypeListDto>(); }
            catch (System.Exception ex) { return new DbError(ex); }

            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override LocationTypeListDto GetRecordCopy()
        {
            if (SelectedRecord == null) { return null; }

            var dto = Mapper.DeepClone(SelectedRecord);
            dto.LocationTypeId = 0;
            dto.IsDefault = false;                     // The copy should never be the default
            dto.IsLinkedToDatabase = false;
            dto.LocationTypeName = "*" + dto.LocationTypeName;    // Also put the * in front of the copy

            return dto;
        }

        public override void MergeRecords()
        {
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.LocationTypeList);
            // A cancelled merge shows no notice and reports nothing.
            if (result.IsCancel) { return; }
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Notify the User
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        public override void SaveCompleted()
        { 
            // Nothing to do for now.
        }
    }
    
    /// <summary>
    /// Supplies the two lists that pick which system list to edit: top-level definitions in
    /// ParentList and the rest in ChildList.
    /// </summary>
    public class SystemListsViewModel : MtViewModelBase
    {
        /// <summary>
        /// The unsplit definitions from the last successful load; ParentList and ChildList are
        /// rebuilt from it.
        /// </summary>
        private BindingList<SystemListDefinitionDto> _allLists;

        public SystemListsViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        public BindingList<SystemListDefinitionDto> ParentList
        {
            get => _parentList;
            set => SetValue(ref _parentList, value);
        }
        private BindingList<SystemListDefinitionDto> _parentList;

        public BindingList<SystemListDefinitionDto> ChildList
        {
            get => _childList;
            set => SetValue(ref _childList, value);
        }
        private BindingList<SystemListDefinitionDto> _childList;

        protected override IResult OnInitialize(object[] args)
        {
            var result = LoadData();
            if (result.IsError) { return result; }
            return new Ok();
        }

        /// <summary>
        /// Also callable after initialization to reload; if the load throws, the exception becomes
        /// a DbError and ParentList and ChildList keep their previous contents.
        /// </summary>
        public IResult LoadData()
        {
            try
            {
                // The running application type is passed to the data service as an int.
                var appTypeValue = (int) ApplicationService.ApplicationType;
                _allLists = DataSvc.GetCollection<SystemListDefinitionDto>(appTypeValue);

                // A definition whose ParentListId equals its own ListId is top-level: ListId 5
                // with ParentListId 5 goes to ParentList, ListId 7 with ParentListId 5 goes to
                // ChildList, so each definition lands in exactly one list.
                ParentList = new BindingList<SystemListDefinitionDto>( _allLists.Where(p => p.ListId == p.ParentListId).ToList() );
                ChildList = new BindingList<SystemListDefinitionDto>( _allLists.Where(p => p.ListId != p.ParentListId).ToList() );
            }
            catch (System.Exception ex) { return new DbError(ex); }
            return new Ok();
        }
    }
}

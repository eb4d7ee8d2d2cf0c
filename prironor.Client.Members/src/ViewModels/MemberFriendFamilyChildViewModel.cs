/*
 * Edits one friend or family person linked to a member, including gender, relationship type and
 * photo, as the child view of a list-maintenance screen. When the base class replaces
 * RecordToEdit, RecordToEditChanged clears the picks, sets defaults on a new record, reselects
 * list entries from the record's ids and rebuilds PhotoViewData, raising events so the photo
 * control resets or reloads. SaveChanges builds the full name and saves the person; when photos
 * are kept in the database, it then saves the photo and writes a new photo's id back. The picklist
 * setters copy a choice into RecordToEdit only when it changed and a record is loaded.
 */
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;

namespace prironor.Client.Members.ViewModels
{
    public class MemberFriendFamilyChildViewModel : MtListMaintChildViewModel<PersonDto>
    {
        /// <summary>
        /// Filled with an "as" cast, so a container of another type leaves this null, and later
        /// code that reads it will throw.
        /// </summary>
        private MemberDataContainer MemberData { get; }

        public MemberFriendFamilyChildViewModel(VmServicePkg svcPkg, Shared.Interfaces.Controls.IWorkspaceDataContainer memberData)
            : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
        }

        public ViewDataPhotoMaintDto PhotoViewData { get; set; }

        public BindingList<AssociationTypeListDto> AssociationTypeList
        {
            get => _associationTypeList;
            set => SetValue(ref _associationTypeList, value);
        }
        private BindingList<AssociationTypeListDto> _associationTypeList;

        public AssociationTypeListDto SelectedAssociationType
        {
            get => _selectedAssociationType;
            set
            {
                if (!SetValue(ref _selectedAssociationType, value)) return;
                // The null checks let Reset clear the selection without wiping the record's
                // relationship id and name.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.RelationshipTypeId = _selectedAssociationType.AssociationTypeId;
                    RecordToEdit.RelationshipTypeName = _selectedAssociationType.AssociationTypeName;
                }
            }
        }
        private AssociationTypeListDto _selectedAssociationType;

        public BindingList<GenderListDto> GenderList
        {
            get => _genderList;
            set => SetValue(ref _genderList, value);
        }
        private BindingList<GenderListDto> _genderList;

        public GenderListDto SelectedGender
        {
            get => _selectedGender;
            set
            {
                if (!SetValue(ref _selectedGender, value)) return;
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.GenderId = _selectedGender.GenderId;
                    RecordToEdit.GenderName = _selectedGender.GenderName;
                }
            }
        }
        private GenderListDto _selectedGender;

        public event EventHandler OnResetPhoto;
        public event EventHandler<ViewDataPhotoMaintDto> OnReloadPhoto;

        /// <summary>
        /// Read once in OnInitialize and applied only to new records in RecordToEditChanged.
        /// </summary>
        private bool _allowCheckinDefault;

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
                return result;

            // Uses the value shown for the preference as its boolean default for allowing check-in
            // on new persons.
            _allowCheckinDefault = DataSvc.GetPreference(Preference.CONTACT_ALLOW_CHECKIN_LAST_DEFAULT).BoolValueDisplay;

            // Hook up event handlers:
            OnRecordToEditChanged += (s, e) => { RecordToEditChanged(); };

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) return false;

            // Example: a middle name "J" becomes "J."; "Jo", an empty name or a null name are left
            // as they are.
            if (MemberData.AddMiddleInitialPeriod)
            {
                if (RecordToEdit.MiddleName?.Length == 1)
                    RecordToEdit.MiddleName += ".";
            }

            // The full name is recomputed from the name parts on each save, so edits to those
            // parts always reach FullName.
            RecordToEdit.FullName = MemberData.NameHelperSvc.GetName(RecordToEdit);

            var result = DataSvc.Update(RecordToEdit);

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // With file storage, the photo string travels in RecordToEdit.Photo, set by
            // PhotoChanged, and is saved with the person. With database storage, the photo is
            // saved separately here, after the person, using the person's id as its record id.
            if (PhotoViewData.StorageType == FilePhotoStorageType.Database)
                try
                {
                    PhotoViewData.PhotoDto.RecordId = RecordToEdit.PersonId;

                    // After deleting a photo, the id is set to 0; we capture the isDeleted state here so that we can execute the 'else' block below
                    var preUpdateIsDeleted = PhotoViewData.PhotoDto.IsDeleted;

                    result = DataSvc.Update(PhotoViewData.PhotoDto);
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return false;
                    }

                    // After a delete, the photo DTO is dropped so the photo view has no photo
                    // left.
                    if (preUpdateIsDeleted)
                        PhotoViewData.PhotoDto = null;

                    else if (PhotoViewData.StorageType == FilePhotoStorageType.Database && RecordToEdit.PhotoId == 0)
                    {
                        // new photo saved: update the association to the member dto
                        RecordToEdit.PhotoId = PhotoViewData.PhotoDto.Id;
                        // Marked clean after the new photo id is assigned, so that local change
                        // does not count as an unsaved edit.
                        RecordToEdit.SetClean();
                    }
                }
                catch (Exception e)
                {
                    ExceptionSvc.HandleException(e);
                    return false;
                }

            // Leaves edit mode and signals completion only after every save in this method has
            // succeeded.
            IsEditMode = false;
            NotifySaveComplete();
            return true;
        }

        protected override void Reset()
        {
            SelectedAssociationType = null;
            SelectedGender = null;
        }

        /// <summary>
        /// Other storage types leave Photo as it is; every case marks the record dirty, so saving
        /// becomes possible.
        /// </summary>
        public void PhotoChanged(PhotoEventArgs e)
        {
            switch (PhotoViewData.StorageType)
            {
                case FilePhotoStorageType.File:
                    RecordToEdit.Photo = e.PhotoString;
                    break;
                case FilePhotoStorageType.Database:
                    RecordToEdit.Photo = null;
                    break;
            }

            RecordToEdit.IsDirty = true;
        }

        protected override IResult SetupLists()
        {
            try
            {
                AssociationTypeList = DataSvc.GetCollection<AssociationTypeListDto>();
                GenderList = DataSvc.GetCollection<GenderListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }

        protected override void SetListSelections()
        {
            // Selects the entry matching the record's stored id, or the list default when no entry
            // matches.
            SelectedGender = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.GenderId, GenderList);
            SelectedAssociationType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.RelationshipTypeId, AssociationTypeList);
        }

        private void RecordToEditChanged()
        {
            Reset();

            // This assumes a new record (or null). When new record, initialize new record defaults
            if (RecordToEdit == null)
                return;

            // A record not linked to the database and with PersonId 0 counts as new; only new
            // records get the parent member ids, the check-in default and a photo reset.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.PersonId == 0)
            {
                // Set parent ids
                RecordToEdit.MemberId = MemberData.GeneralData.MemberId;
                RecordToEdit.DisplayId = MemberData.GeneralData.DisplayId;
                RecordToEdit.IsCheckinAllowed = _allowCheckinDefault;

                OnResetPhoto?.Invoke(this, null);
            }

            SetListSelections();

            // Rebuilt on every record change with a fresh MemberPhotoDto template, so no photo
            // state carries over from the previous person.
            PhotoViewData = new ViewDataPhotoMaintDto(
                RecordToEdit.PersonId,
                RecordToEdit.Photo,
                RecordToEdit.PhotoId,
                BlobDataType.IndMemberPhoto,
                new MemberPhotoDto
                {
                    BlobDataTypeId = (sbyte)BlobDataType.IndMemberPhoto
                },
                MemberData.StorageType);
            OnReloadPhoto?.Invoke(this, PhotoViewData);

            // Marked clean last, so the defaults and list selections set above do not count as
            // user edits.
            RecordToEdit.SetClean();
        }
    }
}

/*
 * Edits one ActivityGuestDto inside a list-maintenance child view. At initialize it loads the
 * gender list and hooks the edited-record change event. Each time the edited record changes, it
 * clears the gender selection and stamps an unsaved record with the current time. It then restores
 * the selection from the record and marks the record clean. Choosing a gender copies its id and
 * name into the record, and the record can also be turned into a single email recipient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Common.ViewModels.Activity
{
    public class ActivityAttendanceGuestsChildViewModel : MtListMaintChildViewModel<ActivityGuestDto>
    {
        #region Private variables

        private BindingList<GenderListDto> _genderList;
        private GenderListDto _selectedGender;

        #endregion
        public ActivityAttendanceGuestsChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        #region Lists
        public BindingList<GenderListDto> GenderList
        {
            get => _genderList;
            set => SetValue(ref _genderList, value);
        }
        #endregion

        #region Selected Values

        /// <summary>
        /// Writes reach RecordToEdit only when SetValue accepted a real change, the value is not
        /// null and a record is loaded; setting null leaves the record's gender id and name as they
        /// were.
        /// </summary>
        public GenderListDto SelectedGender 
        { 
            get => _selectedGender;
            set
            {
                if (!SetValue(ref _selectedGender, value))
                {
                    return;
                }
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.GuestGenderId = _selectedGender.GenderId;
                    RecordToEdit.GuestGenderName = _selectedGender.GenderName;
                }
            }
        }

        #endregion
        /// <summary>
        /// A failed list load returns its error before the handler is attached, so record changes
        /// are then not tracked by RecordToEditChanged.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            IResult result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            OnRecordToEditChanged += (b, e) =>
            {
                RecordToEditChanged();
            };
            return new Ok();
        }
        #region Public methods

        /// <summary>
        /// Writes nothing to storage: it returns false when IsSaveAllowed is false, otherwise
        /// leaves edit mode and signals through NotifySaveReady.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }
            IsEditMode = false;
            NotifySaveReady();
            return true;
        }
        #endregion
        
        #region Protected methods
        protected override void Reset()
        {
            SelectedGender = null;
        }

        /// <summary>
        /// Any exception while loading the gender collection comes back as a DbError instead of
        /// propagating.
        /// </summary>
        protected override IResult SetupLists()
        {
            try
            {
                GenderList = DataSvc.GetCollection<GenderListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }
        protected override void SetListSelections()
        {
            // Needs RecordToEdit set; the setter then writes the chosen entry's id and name back,
            // so GuestGenderName is refreshed from the list.
            SelectedGender = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.GuestGenderId, GenderList);
        }
        /// <summary>
        /// Needs RecordToEdit set. It returns a one-item list, and an empty or null guest name
        /// becomes "(None)".
        /// </summary>
        public IEnumerable<EmailRecipientDto> GetEmailAddressList()
        {

            string name = RecordToEdit.GuestName;
            if (string.IsNullOrEmpty(name))
            {
                name = "(None)";
            }
            var emailAddr = new EmailRecipientDto()
            {
                RecordId = RecordToEdit.GuestId,
                ToAddress = RecordToEdit.GuestEmail,
                ToName = name
            };

            return new List<EmailRecipientDto>() { emailAddr };
        }
        #endregion
        #region Event Handlers
        private void RecordToEditChanged()
        {
            // Clearing first keeps the previous record's gender from carrying over, and since the
            // value is null nothing is written to the new record.
            Reset();
            
            if (RecordToEdit == null)
            {
                return;
            }

            // Set calculated fields
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.ActivityId == 0)
            {
                // Only a record that is not linked to the database and has ActivityId 0 gets the
                // current time.
                RecordToEdit.UpdatedDate = DateTime.Now;
            }

            SetListSelections();
            // Marking clean last keeps the date stamp and the gender values written by
            // SetListSelections from counting as user edits.
            RecordToEdit.SetClean();
        }
        #endregion
    }
}

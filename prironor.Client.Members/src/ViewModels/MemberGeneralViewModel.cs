/*
 * Drives the member General tab: it loads, validates, saves and reverts one MemberDto and fills
 * the two phone type combo boxes. Initialization first reads three Y/N preferences, then loads the
 * member. A new record gets a display ID from the default-ID service, which may be a reserved
 * preloaded ID. Its fields come from a reference member or from defaults, and a default custom
 * field record waits to be written. An existing record is fetched by RecordId. After the lists are
 * set, a deep clone becomes the baseline and the DTO is shared through MemberData. Saving
 * validates the child controls, optionally checks for duplicates, writes audit fields, then the
 * member, the pending custom field record and the new ID. Cancelling restores the baseline and
 * releases any reserved preloaded ID.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Common.Base;
using prironor.Client.Common.Helpers;
using prironor.Client.Members.Services;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// View model for member General tab
    /// </summary>
    public class MemberGeneralViewModel : WorkspaceRecordMainMaintViewModel
    {
        #region Private Fields

        private MemberDto _memberDto;
        private MemberDto _originalMemberDto;
        /// <summary>
        /// True while SetupLists replaces the combo lists, so the selection setters do not push
        /// values into _memberDto during that time.
        /// </summary>
        private bool _listSetupInProgress;
        /// <summary>
        /// Reserved preloaded ID for a new member; CancelChanges releases it, and a successful save
        /// clears it because the saved member now uses it.
        /// </summary>
        private string _sourcePreloadedId;
        private BindingList<PhoneTypeListDto> _otherPhoneTypeList;
        private PhoneTypeListDto _selectedOtherPhoneType;
        private BindingList<PhoneTypeListDto> _workPhoneTypeList;
        private PhoneTypeListDto _selectedWorkPhoneType;
        private bool _isSystemIdVisible;
        /// <summary>
        /// Read from the AskForDuplicateWhenSaveCheck preference; false skips the duplicate dialog
        /// entirely.
        /// </summary>
        private bool _checkForDuplicateOnSave;
        /// <summary>
        /// Default custom field record for a new member, written after the member save with the new
        /// member ID; null for existing members.
        /// </summary>
        private CustomFieldDataDto _newCustomFieldRecord;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view model for the given member data
        /// </summary>
        public MemberGeneralViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg, WorkspaceTypeEnum.Members)
        {
            MemberData = memberData as MemberDataContainer;
        }

        #endregion

        #region Public Properties

        private MemberDataContainer MemberData { get; }
        /// <summary>
        /// Indicates if drivers license scan functionality should be displayed in the view
        /// </summary>
        public bool IsDriverLicenseScanVisible => false;
        /// <summary>
        /// Each read calls ValidateChildren on the parent control, which raises Validating on its
        /// children, so this is not a passive flag.
        /// </summary>
        public bool IsSaveAllowed => ParentControl.ValidateChildren();

        /// <summary>
        /// List of phone types for the Other Phone Type combo box
        /// </summary>
        public BindingList<PhoneTypeListDto> OtherPhoneTypeList
        {
            get { return _otherPhoneTypeList; }
            set { SetValue(ref _otherPhoneTypeList, value); }
        }

        /// <summary>
        /// The currently selected Other Phone Type in the combo box
        /// </summary>
        public PhoneTypeListDto SelectedOtherPhoneType
        {
            get { return _selectedOtherPhoneType; }
            set
            {
                // Stops when SetValue reports no change, so re-selecting the same item writes
                // nothing.
                if (!SetValue(ref _selectedOtherPhoneType, value))
                {
                    return;
                }

                //Sets the value to the member dto when the user changes the selection (otherwise well get null exceptions from AgileMapper)
                if (!_listSetupInProgress)
                {
                    // A null selection leaves the stored phone type as it was.
                    if (value != null)
                    {
                        _memberDto.OtherPhoneType = value.PhoneTypeId;
                    }
                }
            }
        }

        /// <summary>
        /// List of phone types for the Work Phone Type combo box
        /// </summary>
        public BindingList<PhoneTypeListDto> WorkPhoneTypeList
        {
            get { return _workPhoneTypeList; }
            set { SetValue(ref _workPhoneTypeList, value); }
        }

        /// <summary>
        /// The currently selected Work Phone Type in the combo box
        /// </summary>
        public PhoneTypeListDto SelectedWorkPhoneType
        {
            get { return _selectedWorkPhoneType; }
            set
            {
                if (!SetValue(ref _selectedWorkPhoneType, value))
                {
                    return;
                }

                //Sets the value to the member dto when the user changes the selection (otherwise well get null exceptions from AgileMapper)
                if (!_listSetupInProgress)
                {
                    // Same rule as the other phone type: a null selection or list setup leaves
                    // WorkPhoneType unchanged.
                    if (value != null)
                    {
                        _memberDto.WorkPhoneType = value.PhoneTypeId;
                    }
                }
            }
        }

        /// <summary>
        /// Indicats if the member Id is displayed in the user view
        /// </summary>
        public bool IsSystemIdVisible
        {
            get { return _isSystemIdVisible; }
            set { SetValue(ref _isSystemIdVisible, value); }
        }

        /// <summary>
        /// Indicates if the cursor should start in the First Name column in a picklist move.
        /// </summary>
        public bool StartInFirstNameColumn { get; private set; }

        #endregion

        #region Private methods

        protected override IResult OnInitialize(object[] args)
        {
            SetWorkspaceRecordData(MemberData.ViewData.RecordToEdit, MemberData.ViewData.RecordList);

            // A preference failure stops initialization before any member data is loaded.
            var result = LoadPreferences();
            if (result.IsError)
            {
                return result;
            }

            result = LoadData();
            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        /// <summary>
        /// Runs the validation process on the child controls and returns the result.
        /// </summary>
        public bool ValidateChanges()
        {
            return IsSaveAllowed;
        }

        /// <summary>
        /// Gathers member data and saves it to the database
        /// </summary>
        public bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // Only members not yet stored are checked for duplicates; edits to saved members skip
            // the check.
            if (!_memberDto.IsLinkedToDatabase)
            {
                if (!CheckForDuplicates())
                {
                    return false;
                }
            }

            _memberDto.UpdatedById = DataSvc.CurrentUserId;
            _memberDto.UpdatedByName = DataSvc.CurrentUserName;
            _memberDto.UpdatedDate = DateTime.Now;

            // Example: a middle name of "J" becomes "J."; "Jo", an empty value and null are left
            // alone.
            if (MemberData.AddMiddleInitialPeriod)
            {
                if (_memberDto.MiddleName?.Length == 1)
                {
                    _memberDto.MiddleName = _memberDto.MiddleName + ".";
                }
            }

            var result = DataSvc.Update(_memberDto);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The baseline is taken right after the member write, before the custom field record
            // is saved.
            _originalMemberDto = _memberDto.DeepClone();
            // Cleared so a later cancel does not release an ID that the saved member now uses.
            _sourcePreloadedId = null;

            if (_newCustomFieldRecord != null)
            {
                // The member update has supplied MemberId by this point, and the custom field
                // record is keyed to it.
                _newCustomFieldRecord.RecordId = _memberDto.MemberId;
                result = DataSvc.Update(_newCustomFieldRecord);
                if (result.IsError)
                {
                    // The member is already stored at this point; the error is wrapped with
                    // context and the save reports failure.
                    var save = new DbError("Unable to save default custom field record. " + result.Message, result.Ex);
                    ExceptionSvc.HandleErrorResult(save);
                    return false;
                }
            }

            // For a new workspace record, stores the generated member ID so the record refers to
            // the saved member.
            if (WorkspaceRecord.RecordId == 0)
            {
                WorkspaceRecord.RecordId = _memberDto.MemberId;
                WorkspaceRecord.ViewId = WorkspaceRecord.ViewId;
            }

            // Cancel now puts back the member as saved (with its id), so a new one is not written twice.
            _originalMemberDto = _memberDto.DeepClone();
            return true;
        }

        /// <summary>
        /// Resets the view to the values before any changes the user made
        /// </summary>
        public void CancelChanges()
        {
            // Maps over the existing DTO so bound controls keep the same object.
            _originalMemberDto.Map().Over(_memberDto);
            // Re-syncs both combo boxes with the restored phone type IDs.
            SetListSelections();
            // Releases a reserved preloaded ID while the new member is still unsaved.
            UndoPreloadedIdUsage();
            _memberDto.SetClean();
        }

        /// <summary>
        /// Passes back the email addresses to pre-load in a new email compose form.
        /// Allows the form to populate the To fields with the member email address.
        /// </summary>
        public IEnumerable<EmailRecipientDto> GetEmailAddressList()
        {
            // Example: an empty first name and last name "Smith" gives "Smith"; if both are empty
            // the company name is used instead.
            var name = (_memberDto.FirstName + " " + _memberDto.LastName).Trim();
            if (string.IsNullOrEmpty(name))
            {
                name = _memberDto.CompanyName;
            }

            var email = new EmailRecipientDto()
            {
                RecordId = _memberDto.MemberId,
                ToAddress = _memberDto.Email,
                ToName = name
            };

            return new List<EmailRecipientDto>() { email };
        }

        /// <summary>
        /// Sets the Id on the view to the system generated ID
        /// </summary>
        public void SetDisplayIdToSystemId()
        {
            _memberDto.DisplayId = _memberDto.MemberId.ToString();
        }

        public void MemberCustomDataSaved(DateTime updatedDate)
        {
            // Audit fields are stamped for a custom field save, but the member's dirty state is
            // put back, so the stamp alone does not count as an edit.
            var wasDirty = _memberDto.IsDirty;
            _memberDto.UpdatedDate = updatedDate;
            _memberDto.UpdatedById = DataSvc.CurrentUserId;
            _memberDto.UpdatedByName = DataSvc.CurrentUserName;
            _memberDto.IsDirty = wasDirty;
        }

        private IResult LoadData()
        {
            // Reset on every load, so a reserved ID is tracked only if CreateNewMember sets it
            // again.
            _sourcePreloadedId = null;

            if (RecordId == 0)
            {
                var defaultMemberData = DataSvc.Get<DefaultMemberIdDto>(DataSvc.CurrentUserId);
                // A required preloaded ID is missing: the user is notified and initialization ends
                // with a Cancel rather than an error.
                if (defaultMemberData.RequiredPreloadedIdNotFound)
                {
                    Messenger.Default.Send(new NotificationNoPreloadedIdsAvailable());
                    return new Cancel("");
                }

                _memberDto = CreateNewMember(defaultMemberData);
                // Held until SaveChanges, which writes it once the member has an ID.
                _newCustomFieldRecord = CustomFieldMaintHelper.GetDefaultCustomFieldDto(WorkspaceType, MemberData.CustomFieldDefaultsList);
            }
            else
            {
                try
                {
                    _memberDto = DataSvc.Get<MemberDto>(RecordId);
                    _newCustomFieldRecord = null;
                }
                catch (Exception e)
                {
                    // Fetch failures return a DbError instead of throwing out of initialization.
                    return new DbError(e);
                }
            }

            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            // The baseline is cloned after SetupLists, because the selection setters may already
            // have written resolved phone types into the DTO.
            _originalMemberDto = _memberDto.DeepClone();
            // Shares the loaded DTO with the container for the other tabs.
            MemberData.SetMemberGeneralData(_memberDto);
            return new Ok();
        }

        /// <summary>
        /// Creates a default member for a new record
        /// </summary>
        private MemberDto CreateNewMember(DefaultMemberIdDto defaultIdData)
        {
            MemberDto dto = null;

            // With a reference member, name, company, status, dates and email come from it and
            // everything else from defaults; its first name is not copied.
            if (MemberData.ReferenceData != null)
            {
                if (MemberData.ReferenceData.TryGetValue(ReferenceDataType.Member, out var data))
                {
                    var member = data as MemberDto;
                    if (member != null)
                    {
                        dto = new MemberDto
                        {
                            LastName = member.LastName,
                            CompanyName = member.CompanyName,
                            StatusId = member.StatusId,
                            StartDate = member.StartDate,
                            EndDate = member.EndDate,
                            Email = member.Email,
                            ReferenceId = MemberData.DefaultData.ReferenceId,
                            OccupationId = MemberData.DefaultData.OccupationId,
                            WorkPhoneType = MemberData.DefaultData.WorkPhoneType,
                            OtherPhoneType = MemberData.DefaultData.OtherPhoneType,
                            DisplayId = defaultIdData.NewDisplayId,
                            IsIncludeInMailings = MemberData.DefaultData.IsIncludeInMailings,
                            IsHeadOfHousehold = MemberData.DefaultData.IsHeadOfHousehold,
                            IsIncludeOnReports = MemberData.DefaultData.IsIncludeOnReports,
                            IsFlag = MemberData.DefaultData.IsFlag,
                            GenderId = MemberData.DefaultData.GenderId,
                        };
                    }
                }
            }

            if (dto == null)
            {
                dto = new MemberDto
                {
                    StatusId = MemberData.DefaultData.StatusId,
                    StartDate = MemberData.DefaultData.StartDate,
                    EndDate = MemberData.DefaultData.EndDate,
                    ReferenceId = MemberData.DefaultData.ReferenceId,
                    OccupationId = MemberData.DefaultData.OccupationId,
                    WorkPhoneType = MemberData.DefaultData.WorkPhoneType,
                    OtherPhoneType = MemberData.DefaultData.OtherPhoneType,
                    DisplayId = defaultIdData.NewDisplayId,
                    IsIncludeInMailings = MemberData.DefaultData.IsIncludeInMailings,
                    IsHeadOfHousehold = MemberData.DefaultData.IsHeadOfHousehold,
                    IsIncludeOnReports = MemberData.DefaultData.IsIncludeOnReports,
                    IsFlag = MemberData.DefaultData.IsFlag,
                    GenderId = MemberData.DefaultData.GenderId,
                };
            }

            // Only a non-preloaded ID marks the new DTO clean; with a preloaded ID it stays as it
            // was built.
            if (defaultIdData.IsPreloadedId)
            {
                _sourcePreloadedId = defaultIdData.SourcePreloadedId;
            }
            else
            {
                _sourcePreloadedId = null;
                dto.SetClean();
            }

            return dto;
        }

        private IResult SetupLists()
        {
            // Suppresses setter write-back while the lists are replaced.
            _listSetupInProgress = true;

            try
            {
                OtherPhoneTypeList = DataSvc.GetCollection<PhoneTypeListDto>();
                // Deep copy, so the two combo boxes bind to separate lists and item objects.
                WorkPhoneTypeList = OtherPhoneTypeList.DeepClone();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            _listSetupInProgress = false;
            // Runs after the flag is cleared, so the setters write the resolved selections,
            // including any fallback defaults, back into the DTO.
            SetListSelections();

            return new Ok();
        }

        private void SetListSelections()
        {
            //Do not clone these lists, that will break the drop downs.
            SelectedOtherPhoneType = DropDownSvc.GetPhoneTypeRecordOrDefault(_memberDto.OtherPhoneType, OtherPhoneTypeList, PhoneTypeEnum.Other);
            SelectedWorkPhoneType = DropDownSvc.GetPhoneTypeRecordOrDefault(_memberDto.WorkPhoneType, WorkPhoneTypeList, PhoneTypeEnum.Work);
        }

        private IResult LoadPreferences()
        {
            var pref = DataSvc.GetPreference(Preference.MemberShowId);
            // Only an exact, case-sensitive "Y" turns a setting on; any other value turns it off.
            IsSystemIdVisible = pref.PreferenceValue.Equals("Y");

            pref = DataSvc.GetPreference(Preference.GenFieldsFirstNameColumn);
            StartInFirstNameColumn = pref.PreferenceValue.Equals("Y");

            pref = DataSvc.GetPreference(Preference.AskForDuplicateWhenSaveCheck);
            _checkForDuplicateOnSave = pref.PreferenceValue.Equals("Y");

            return new Ok();
        }

        private void UndoPreloadedIdUsage()
        {
            if (!string.IsNullOrEmpty(_sourcePreloadedId))
            {
                // Marks the reserved preloaded ID unused again; a failure is reported but does not
                // stop the cancel.
                var command = new SetPreloadedIdUnusedCommand(_sourcePreloadedId);
                var result = DataSvc.Command(command);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }
        }

        private bool CheckForDuplicates()
        {
            // Returning true lets the save continue.
            if (!_checkForDuplicateOnSave)
            {
                return true;
            }

            // Names are taken from the container's general data.
            var firstName = MemberData.GeneralData.FirstName;
            var lastName = MemberData.GeneralData.LastName;

            var data = DataSvc.GetCollection<DuplicateMemberDto>(firstName, lastName);
            if (!data.Any())
            {
                return true;
            }

            var recordToEditText = firstName + " " + lastName;
            var viewData = new ViewDataListTDto<DuplicateMemberDto>(data, recordToEditText);
            // The save continues only if the user closes the duplicates dialog with OK; any other
            // result aborts it.
            var result = ViewSvc.OpenDialogWithParm("DuplicateMembersView", viewData, ParentForm);

            return result == DialogResult.OK;
        }

        #endregion
    }
}

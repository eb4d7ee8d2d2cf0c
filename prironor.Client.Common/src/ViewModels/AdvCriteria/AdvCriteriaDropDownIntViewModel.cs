/*
 * Provides a drop-down criterion whose options have integer keys. During initialization, the
 * column's criteria type id chooses which picklist the data service fetches. The loaded items go
 * into a new BindingList with the default flag cleared. Choosing an option copies its key, as a
 * string, into DataValue and its text into DisplayValue. When a saved criterion is edited, the
 * stored string is parsed back to an integer and the matching option is selected again, so
 * OptionList must already be filled by OnInitialize before ReloadValuesForEdit runs.
 */
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Criterion entry for integer-keyed option lists; the integer key is stored as its string form
    /// in DataValue.
    /// </summary>
    public class AdvCriteriaDropDownIntViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        /// <summary>
        /// Only its CriteriaTypeId is read, and only when the list is loaded, so changes to the
        /// column detail after initialization have no effect on the options.
        /// </summary>
        private readonly ColumnDetailDto _columnDetail;
        /// <summary>
        /// Each load replaces this with a new list instead of adding to the old one, so loading
        /// again never leaves duplicate entries.
        /// </summary>
        private BindingList<IComboBoxIntDto> _optionList;
        private IComboBoxIntDto _selectedOption;

        public AdvCriteriaDropDownIntViewModel(VmServicePkg svcPkg, ColumnDetailDto columnDetail) : base(svcPkg)
        {
            _columnDetail = columnDetail;
        }

        /// <summary>
        /// List of items loaded for the column's criteria type
        /// </summary>
        public BindingList<IComboBoxIntDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        /// <summary>
        /// This property is the only path, apart from Clear, that writes both DataValue and
        /// DisplayValue, which keeps the two describing the same option.
        /// </summary>
        public IComboBoxIntDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                SetValue(ref _selectedOption, value);
                // For example, an option keyed 42 gives DataValue "42"; a null option gives a null
                // DataValue.
                DataValue = SelectedOption?.DataValueProperty.ToString();
                // The display text comes straight from the option, so the user sees the same text
                // the list shows, for example "Single" for an option whose key is 3.
                DisplayValue = SelectedOption?.DisplayValueProperty;
            }
        }

        /// <summary>
        /// DisplayValue is reset before loading. SelectedOption is not changed here, and loading
        /// clears the default flag, so a newly initialized criterion starts with no value until the
        /// user picks one or ReloadValuesForEdit runs.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            DisplayValue = null;
            LoadOptionList();
            return new Ok();
        }

        /// <summary>
        /// Clears the selected option and its values.
        /// </summary>
        public override void Clear()
        {
            // The SelectedOption setter already sets DataValue and DisplayValue to null when given
            // null, so the result is the same empty state.
            SelectedOption = null;
            DataValue = null;
            DisplayValue = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            // A null criteria returns early. A null DataValue also falls through harmlessly,
            // because int.TryParse returns false for null and nothing is selected.
            if (criteria is null) return;

            // A saved value that is not an integer is ignored and the current selection stays as
            // it is.
            if (int.TryParse(criteria.DataValue, out var testInt))
            {
                // Options are matched on their integer key, and the first match wins if keys
                // repeat. For example, a stored "17" selects the option whose DataValueProperty is
                // 17. If no option has that key, the current selection is left unchanged.
                var display = OptionList.FirstOrDefault(p => p.DataValueProperty == testInt);
                if (display != null) SelectedOption = display;
            }
        }

        /// <summary>
        /// Picks the picklist source from the column's criteria type; on an exception the error is
        /// handled and OptionList keeps its previous value.
        /// </summary>
        private void LoadOptionList()
        {
            // The variable stays null when the criteria type is unsupported. In that case the code
            // below builds an empty OptionList instead of leaving the old one.
            IEnumerable<IComboBoxIntDto> list = null;

            try
            {
                // The enum members are cast to int so they can be compared with CriteriaTypeId.
                // Each supported type fetches exactly one picklist type through
                // DataSvc.GetCollection. Some types also pass a workspace argument, so the same
                // DTO type can give different lists for different workspaces.
                switch (_columnDetail.CriteriaTypeId)
                {
                    // LOAD FROM PICKLIST
                    case (int) CriteriaDataTypeEnum.ColumnListActivityName:
                        list = DataSvc.GetCollection<ActivityListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListActivityLocation:
                        list = DataSvc.GetCollection<ActivityLocationListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListActivityType:
                        list = DataSvc.GetCollection<ActivityTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListAddressType:
                        list = DataSvc.GetCollection<AddressTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListItemCategoryName:
                        // The same list type is loaded per workspace: the ministry workspace here
                        // and the publishing workspace for the Biblio variant below.
                        list = DataSvc.GetCollection<ItemCategoryListDto>(WorkspaceTypeEnum.MembershipList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListItemCategoryNameBiblio:
                        list = DataSvc.GetCollection<ItemCategoryListDto>(WorkspaceTypeEnum.GroupList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListItemName:
                        list = DataSvc.GetCollection<ItemListDto>(WorkspaceTypeEnum.MembershipList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListItemNameBiblio:
                        list = DataSvc.GetCollection<ItemListDto>(WorkspaceTypeEnum.GroupList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberRoleName:
                        list = DataSvc.GetCollection<AttendanceRoleListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberStatusName:
                        list = DataSvc.GetCollection<AttendanceStatusListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberCity:
                        list = DataSvc.GetCollection<CityListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListGroupTypeDescription:
                        list = DataSvc.GetCollection<GroupTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberCountryAbbr:
                        list = DataSvc.GetCollection<CountryAbbrListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberCounty:
                        list = DataSvc.GetCollection<CountyListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListPostingType:
                        list = DataSvc.GetCollection<PostingTypeListDto>(0);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberGender:
                        list = DataSvc.GetCollection<GenderListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListLocationType:
                        list = DataSvc.GetCollection<LocationTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListReferenceSourceName:
                        list = DataSvc.GetCollection<ReferenceListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListRelationshipName:
                        list = DataSvc.GetCollection<AssociationTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListEmailSender:
                        list = DataSvc.GetCollection<EmailSenderListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListEmailRecipient:
                        list = DataSvc.GetCollection<EmailRecipientListDto>(WorkspaceTypeEnum.MembershipList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListEmailRecipientBiblio:
                        list = DataSvc.GetCollection<EmailRecipientListDto>(WorkspaceTypeEnum.GroupList);
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberState:
                        list = DataSvc.GetCollection<StateNameListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListStaffUserName:
                        list = DataSvc.GetCollection<UserNameListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberPhoneType:
                        list = DataSvc.GetCollection<PhoneTypeListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberDay:
                        list = DataSvc.GetCollection<DayListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberMonth:
                        list = DataSvc.GetCollection<MonthListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberName:
                        list = DataSvc.GetCollection<MemberNameListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListMemberOccupation:
                        list = DataSvc.GetCollection<OccupationListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListPostingGroupName:
                        list = DataSvc.GetCollection<GroupNameListDto>();
                        break;
                    case (int) CriteriaDataTypeEnum.ColumnListPostingAvailabilityType:
                        list = DataSvc.GetCollection<PostingAvailabilityTypeListDto>();
                        break;

                    // UNSUPPORTED CRITERIA TYPE
                    default:
                        // No exception is thrown here. After the notification, execution continues
                        // with list still null, so OptionList becomes an empty BindingList and the
                        // drop-down shows no choices.
                        Messenger.Default.Send(
                            new NotificationNotImplemented("Unable to create a numeric list for this CriteriaType."));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // Returning here skips the assignment to OptionList, unlike the unsupported-type
                // path. On the first load OptionList therefore stays null, and any code that reads
                // it without a null check, such as ReloadValuesForEdit, depends on the load having
                // succeeded.
                return;
            }

            // A fresh list is built even when no picklist was found, so the bound control always
            // gets a list instance after a load that did not throw.
            var listOptions = new List<IComboBoxIntDto>();
            if (list != null)
            {
                // The source is materialised once so that clearing the default flag changes the
                // same objects that go into the bound list.
                var options = list.ToList();
                // Only the first default-flagged option is unflagged, so nothing appears
                // preselected.
                var defaultVal = options.FirstOrDefault(p => p.IsDefaultProperty);
                // The flag is changed on the item objects themselves, so the change stays on those
                // objects after they are added to OptionList.
                if (defaultVal != null) defaultVal.IsDefaultProperty = false;
                listOptions.AddRange(options);
            }

            // The new list is assigned through the property setter rather than the field.
            // SelectedOption is not reset here, so it may still refer to an item from an earlier
            // list if the load runs again.
            OptionList = new BindingList<IComboBoxIntDto>(listOptions);
        }
    }
}

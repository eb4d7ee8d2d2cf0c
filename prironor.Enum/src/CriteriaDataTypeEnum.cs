/*
 * Gives each list-style grid column kind the same numeric value as the AdvCriteriaType entry it is
 * set to, so a column kind and its criteria type share one value. Go by the assigned entry, not
 * the name: the two sides are named differently in places.
 */
namespace prironor.Enum
{
    /// <summary>
    /// Criteria type of a column whose value is picked from a list; each value is the matching
    /// AdvCriteriaType criteria type id stored on the column.
    /// </summary>
    public enum CriteriaDataTypeEnum
    {
        ColumnListActivityName = AdvCriteriaType.ListActivity,
        ColumnListActivityLocation = AdvCriteriaType.ListActivityLocation,
        ColumnListActivityType = AdvCriteriaType.ListActivityType,
        ColumnListAddressType = AdvCriteriaType.ListAddressType,
        /// <summary>
        /// The Biblio members take the Group variants of AdvCriteriaType and the plain members the
        /// Member variants.
        /// </summary>
        ColumnListItemCategoryName = AdvCriteriaType.ListAssignedMemberCategory,
        ColumnListItemCategoryNameBiblio = AdvCriteriaType.ListAssignedGroupCategory,
        ColumnListItemName = AdvCriteriaType.ListAssignedMemberItem,
        ColumnListItemNameBiblio = AdvCriteriaType.ListAssignedGroupItem,
        /// <summary>
        /// Names differ across the mapping here and below, for example MemberRoleName to
        /// ListAttendanceRole and GroupTypeDescription to ListClubType.
        /// </summary>
        ColumnListMemberRoleName = AdvCriteriaType.ListAttendanceRole,
        /// <summary>
        /// Member status is the one entry set to a CheckList criteria type rather than a List type.
        /// </summary>
        ColumnListMemberStatusName = AdvCriteriaType.CheckListMemberStatus,
        ColumnListMemberCity = AdvCriteriaType.ListCity,
        ColumnListGroupTypeDescription = AdvCriteriaType.ListClubType,
        ColumnListMemberCountryAbbr = AdvCriteriaType.ListCountry,
        ColumnListMemberCounty = AdvCriteriaType.ListCounty,
        ColumnListPostingType = AdvCriteriaType.ListPostingType,
        ColumnListMemberGender = AdvCriteriaType.ListGender,
        ColumnListLocationType = AdvCriteriaType.ListLocationType,
        ColumnListReferenceSourceName = AdvCriteriaType.ListReferenceType,
        ColumnListRelationshipName = AdvCriteriaType.ListAssociationType,
        ColumnListEmailSender = AdvCriteriaType.ListEmailSentBy,
        ColumnListEmailRecipient = AdvCriteriaType.ListEmailSentToMember,
        ColumnListEmailRecipientBiblio = AdvCriteriaType.ListEmailSentToGroup,
        ColumnListMemberState = AdvCriteriaType.ListState,
        ColumnListStaffUserName = AdvCriteriaType.ListUserName,
        ColumnListMemberPhoneType = AdvCriteriaType.ListPhoneType,
        ColumnListMemberDay = AdvCriteriaType.ListDayNumber,
        ColumnListMemberMonth = AdvCriteriaType.ListMonthNumber,
        ColumnListMemberName = AdvCriteriaType.ListMember,
        ColumnListMemberOccupation = AdvCriteriaType.ListOccupation,
        ColumnListPostingGroupName = AdvCriteriaType.ListGroup,
        ColumnListPostingAvailabilityType = AdvCriteriaType.ListAvailabilityType,
        /// <summary>
        /// The check-box columns map to the Boolean and Boolean3State types, matching their two and
        /// three states, not to list types.
        /// </summary>
        ColumnDropDownCheckBox2State = AdvCriteriaType.Boolean,
        ColumnDropDownCheckBox3State = AdvCriteriaType.Boolean3State,
        /// <summary>
        /// Custom drop-downs are split by editability: the custom string column takes
        /// ListCustomNonEditable and the dynamic one ListCustomEditable.
        /// </summary>
        ColumnCustomDropDownString = AdvCriteriaType.ListCustomNonEditable,
        ColumnDynamicDropDownString = AdvCriteriaType.ListCustomEditable
    }
}

namespace prironor.Enum
{
    /// <summary>
    /// Import types offered for individuals, organizations and activities. Each value is the
    /// matching ImportTypeEnum value, and a saved selection stores it.
    /// </summary>
    public enum ClientBackgroundImportTypeEnum
    {
        IndividualData = (int)ImportTypeEnum.Members,
        IndividualAssociates = (int)ImportTypeEnum.MemberAssociatedMembers,
        IndividualAssociatedFriendsFamily = (int)ImportTypeEnum.MemberFriendFamily,
        IndividualCategories = (int)ImportTypeEnum.MemberAssignedItems,
        IndividualAdditionalAddress = (int)ImportTypeEnum.MemberAdditionalAddresses,
        IndividualAnnualDue = (int)ImportTypeEnum.MemberDues,
        IndividualDonation = (int)ImportTypeEnum.MemberDonations,
        OrganizationData = (int)ImportTypeEnum.Groups,
        OrganizationAssociates = (int)ImportTypeEnum.GroupAssociatedMembers,
        OrganizationCategories = (int)ImportTypeEnum.GroupAssignedItems,
        OrganizationAnnualDue = (int)ImportTypeEnum.GroupDues,
        ActivityData = (int)ImportTypeEnum.Activities,
        ActivityAttendance = (int)ImportTypeEnum.ActivityAttendance
    }
}

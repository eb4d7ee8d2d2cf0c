namespace prironor.Enum
{
    /// <summary>
    /// Import types offered for individuals, organizations and activities. Each value is the
    /// matching ImportTypeEnum value, and a saved selection stores it.
    /// </summary>
    public enum ClientBackgroundImportTypeEnum
    {
        IndividualData = ImportTypeEnum.Members,
        IndividualAssociates = ImportTypeEnum.MemberAssociatedMembers,
        IndividualAssociatedFriendsFamily = ImportTypeEnum.MemberFriendFamily,
        IndividualCategories = ImportTypeEnum.MemberAssignedItems,
        IndividualAdditionalAddress = ImportTypeEnum.MemberAdditionalAddresses,
        IndividualAnnualDue = ImportTypeEnum.MemberDues,
        IndividualDonation = ImportTypeEnum.MemberDonations,
        OrganizationData = ImportTypeEnum.Groups,
        OrganizationAssociates = ImportTypeEnum.GroupAssociatedMembers,
        OrganizationCategories = ImportTypeEnum.GroupAssignedItems,
        OrganizationAnnualDue = ImportTypeEnum.GroupDues,
        ActivityData = ImportTypeEnum.Activities,
        ActivityAttendance = ImportTypeEnum.ActivityAttendance
    }
}

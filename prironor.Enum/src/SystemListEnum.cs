/*
 * Numbers each system list in steps of a hundred; members named Heading hold the round value and
 * the lists below them take the following steps, such as ActivityHeading at 100 with
 * AttendanceStatuses at 110 through ActivityLocationTypes at 150.
 */
namespace prironor.Enum
{
	public enum SystemListEnum
	{
		Undefined = 0,

		ActivityHeading = 100,
		AttendanceStatuses = 110,
		AttendanceRoles = 120,
		ActivityTypes = 130,
		ActivityLocations = 140,
		ActivityLocationTypes = 150,

		AddressHeading = 200,
		AddressFormats = 205,
		AddressTypes = 210,
		Cities = 220,
		Counties = 230,
		States = 240,
		Countries = 250,

		AssociationTypes = 300,

		CategoriesItemsHeading = 400,
		Categories = 410,
		Items = 420,
		ItemsEntryLabels = 430,

		CustomFieldsHeading = 500,
		CustomFieldsMembers = 510,
		CustomFieldsGroups = 520,

		Genders = 600,

		GroupTypes = 700,

		OccupationNames = 800,

		PaymentMethodTypes = 900,
		PhoneTypes = 1000,
		PostingTypes = 1100,
		PreloadedMemberIDs = 1200,

		References = 1400,

		StatusesHeading = 1500,
		StatusGeneral = 1510,
		StatusInterest = 1520,
		StatusAutoPost = 1530,

		StoredComments = 1600,

		// Other names the callers use for the members above.
		Reference = References,
		/// <summary>
		/// Each alias shares its list's number, so POSTING_TYPE and PostingTypes are both 1100 and
		/// compare equal.
		/// </summary>
		POSTING_TYPE = PostingTypes,
		PhoneType = PhoneTypes,
		PaymentMethodTypeList = PaymentMethodTypes,
		Occupation = OccupationNames,
		GroupType = GroupTypes,
		LocationTypeList = ActivityLocationTypes,
		AttendanceRoleList = AttendanceRoles,
		ActivityTypeList = ActivityTypes,
		CityList = Cities,
		CountyList = Counties,
		AttendanceStatus = AttendanceStatuses,
		AddressType = AddressTypes,
		/// <summary>
		/// Unknown and Undefined are both zero, the value of an unset field of this enum.
		/// </summary>
		Unknown = Undefined,
	}
}

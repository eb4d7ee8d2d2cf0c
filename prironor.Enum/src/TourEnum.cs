/*
 * Guided tours of main screens and searches, numbered one to six.
 */
namespace prironor.Enum
{
	public enum TourEnum
	{
		MembershipList = 1,
		StatusTab = 2,
		ActivityList = 3,
		OpenReport = 4,
		BasicSearch = 5,
		AdvancedSearch = 6,
	}
}

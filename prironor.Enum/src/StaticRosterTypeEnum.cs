/*
 * Roster kinds for active, inactive or expired members, numbered from one.
 */
namespace prironor.Enum
{
	public enum StaticRosterTypeEnum
	{
		ActiveStatuses = 1,
		InactiveStatuses = 2,
		ExpiredMembers = 3,
	}
}

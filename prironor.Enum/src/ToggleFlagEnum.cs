/*
 * Member and club flags that can be toggled, numbered from zero.
 */
namespace prironor.Enum
{
	public enum ToggleFlagEnum
	{
		MemberMailFlag = 0,
		MemberReportFlag = 1,
		MemberFlag = 2,
		MemberHeadOfHousehold = 3,
		ClubMailFlag = 4,
		ClubAutoRelate = 5,
	}
}

/*
 * Ways a report search can run, numbered one to four, without zero.
 */
namespace prironor.Enum
{
	public enum ReportSearchTypeEnum
	{
		StandardSearch = 1,
		CustomSearchKey = 2,
		RunImmediately = 3,
		ExtensionView = 4,
	}
}

/*
 * Left, center or right alignment; the zero default has no name.
 */
namespace prironor.Enum
{
	public enum ReportAlignmentEnum
	{
		Left = 1,
		Center = 2,
		Right = 3,
	}
}

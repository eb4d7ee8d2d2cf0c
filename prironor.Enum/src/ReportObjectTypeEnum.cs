/*
 * Kinds of report object, from parameters to SQL ordering; zero is undefined.
 */
namespace prironor.Enum
{
	public enum ReportObjectTypeEnum
	{
		Undefined = 0,
		Parameter = 1,
		TextBox = 2,
		PictureBox = 3,
		ReportFormat = 4,
		StartPosition = 5,
		SqlOrderBy = 6,
	}
}

/*
 * Horizontal preview placement values; zero means no position was set.
 */
namespace prironor.Enum
{
	public enum PreviewPosition
	{
		Undefined = 0,
		Left = 1,
		Center = 2,
		Right = 3,
	}
}

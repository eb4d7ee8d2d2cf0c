/*
 * Ribbon names numbered from zero, so Home is the default value.
 */
namespace prironor.Enum
{
	public enum RibbonNameEnum
	{
		Home = 0,
		Members = 1,
		Groups = 2,
		Activities = 3,
		Reports = 4,
		Documents = 5,
		FrontDesk = 6
	}
}

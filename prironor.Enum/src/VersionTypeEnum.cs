/*
 * Version kinds; Operational and DatabaseStructure are aliases for one and two.
 */
namespace prironor.Enum
{
	public enum VersionTypeEnum
	{
		Any = 0,
		Application,
		Database,
		Customization,
		Operational = Application,
		DatabaseStructure = Database,
	}
}

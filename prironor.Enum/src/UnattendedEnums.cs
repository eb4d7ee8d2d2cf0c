/*
 * Operating modes for unattended check-in, and the choice of terminator key.
 */
namespace prironor.Enum
{
	public enum UnattendedOperatingMode
	{
		CheckIn = 1,
		CheckOut = 2,
		SmartMode = 3,
	}

	public enum UnattendedTerminatorKey
	{
		Enter = 1,
		Tab = 2
	}
}

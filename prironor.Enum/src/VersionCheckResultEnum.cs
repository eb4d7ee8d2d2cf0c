/*
 * Outcomes of checking a database version, from UpgradeNeeded at zero to UpgradeNeededFailed at
 * eight, with aliases reusing those values.
 */
namespace prironor.Enum
{
	public enum VersionCheckResultEnum
	{
		UpgradeNeeded = 0,
		BuildChangesPending = 1,
		VersionIsCurrent = 2,
		UpgradeNotSupported = 3,
		VersionMismatch = 4,
		OldMySqlServer = 5,
		UnableToCheckVersion = 6,
		UnableToConnect = 7,

		// Other names the callers use for the members above.
		NoUpgradeNeeded = VersionIsCurrent,
		ServerAccessDenied = UnableToConnect,
		DatabaseError = UnableToCheckVersion,
		/// <summary>
		/// DatabaseTooNew and ProgramTooOld both equal VersionMismatch, 4, so they cannot be told
		/// apart.
		/// </summary>
		DatabaseTooNew = VersionMismatch,
		NoUpgradeNeededWithPendingUpdates = BuildChangesPending,
		UpgradedNeeded = UpgradeNeeded,
		InterimBuildUpdateNeeded = BuildChangesPending,
		ProgramTooOld = VersionMismatch,
		NotCompat = UpgradeNotSupported,

		UpgradeNeededFailed = 8,
	}
}

/*
 * Carries the counts of checked-in and checked-out entries after front desk attendance loads; both
 * counts are read-only.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class FrontDeskAttendanceLoadedEventArgs : EventArgs
{
	#region Constructors

	public FrontDeskAttendanceLoadedEventArgs(int checkedInCount, int checkedOutCount)
	{
		CheckedInCount = checkedInCount;

		CheckedOutCount = checkedOutCount;
	}

	#endregion

	#region Properties

	public int CheckedInCount { get; }

	public int CheckedOutCount { get; }

	#endregion
}

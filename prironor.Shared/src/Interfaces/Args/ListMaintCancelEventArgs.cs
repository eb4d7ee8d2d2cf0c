/*
 * Tells handlers whether the cancelled list maintenance edit was for a new record.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class ListMaintCancelEventArgs : EventArgs
{
	#region Constructors

	public ListMaintCancelEventArgs(bool isNewRecordCancel)
	{
		IsNewRecordCancel = isNewRecordCancel;
	}

	#endregion

	#region Properties

	public bool IsNewRecordCancel { get; }

	#endregion
}

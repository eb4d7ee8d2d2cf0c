/*
 * Carries the id of a deleted record; RecordId has a public setter.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class DeletedRecordEventArgs : EventArgs
{
	#region Constructors

	public DeletedRecordEventArgs(int recordId)
	{
		RecordId = recordId;
	}

	#endregion

	#region Properties

	public int RecordId { get; set; }

	#endregion
}

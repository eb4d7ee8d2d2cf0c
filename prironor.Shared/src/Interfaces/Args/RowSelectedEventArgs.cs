/*
 * Carries the record list and the record selected in it as IDto values; both are set once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Args;

public class RowSelectedEventArgs : EventArgs
{
	#region Constructors

	public RowSelectedEventArgs(IEnumerable<IDto> recordList, IDto selectedRecord)
	{
		SelectedRecord = selectedRecord;

		RecordList = recordList;
	}

	#endregion

	#region Properties

	public IDto SelectedRecord { get; }

	public IEnumerable<IDto> RecordList { get; }

	#endregion
}

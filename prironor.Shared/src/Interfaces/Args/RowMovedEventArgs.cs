/*
 * Carries a row move: the record list, the selected record and a MoveRowDirection. The constructor
 * takes the list first, and all three properties are read-only.
 */
using System;
using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Args;

public class RowMovedEventArgs : EventArgs
{
	#region Constructors

	public RowMovedEventArgs(IEnumerable<IDto> recordList, IDto selectedRecord, MoveRowDirection direction)
	{
		SelectedRecord = selectedRecord;

		RecordList = recordList;
		
		Direction = direction;
	}

	#endregion

	#region Properties

	public IDto SelectedRecord { get; }

	public IEnumerable<IDto> RecordList { get; }
	
	public MoveRowDirection Direction { get; }

	#endregion
}

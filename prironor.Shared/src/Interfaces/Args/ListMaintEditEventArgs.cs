/*
 * Generic args for editing one record of a list: the BindingList holding the records, the record
 * to edit, and whether that record is new. All three are read-only properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Args;

public class ListMaintEditEventArgs<T> : EventArgs
{
	#region Constructors

	public ListMaintEditEventArgs(BindingList<T> recordList, T recordToEdit, bool isNewRecord)
	{
		RecordList = recordList;

		RecordToEdit = recordToEdit;

		IsNewRecord = isNewRecord;
	}

	#endregion

	#region Properties

	public BindingList<T> RecordList { get; }

	public T RecordToEdit { get; }

	public bool IsNewRecord { get; }

	#endregion
}

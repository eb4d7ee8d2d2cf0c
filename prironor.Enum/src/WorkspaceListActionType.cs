/*
 * Add, edit, delete and copy record actions, numbered from zero.
 */
using System;

namespace prironor.Enum
{
	public enum WorkspaceListActionType
	{
		AddRecord = 0,
		EditRecord = 1,
		DeleteRecord = 2,
		CopyRecord = 3,
	}
}

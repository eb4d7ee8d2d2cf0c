/*
 * Carries the selected items of a multi-select list. The sequence is stored as passed and is not
 * enumerated here, and its setter is public.
 */
using System;
using System.Collections.Generic;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Args;

public class MultiSelectListChangeEventArgs : EventArgs
{
	#region Constructors

	public MultiSelectListChangeEventArgs(IEnumerable<IMultiSelectDto> selectedItems)
	{
		SelectedItems = selectedItems;
	}

	#endregion

	#region Properties

	public IEnumerable<IMultiSelectDto> SelectedItems { get; set; }

	#endregion
}

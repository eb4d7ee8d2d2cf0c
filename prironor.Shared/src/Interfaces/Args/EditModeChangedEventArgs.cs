/*
 * Carries whether edit mode is now on; ListMaintEditModeChangedEventArgs derives from it.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class EditModeChangedEventArgs : EventArgs
{
	#region Constructors

	public EditModeChangedEventArgs(bool isEditMode)
	{
		IsEditMode = isEditMode;
	}

	#endregion

	#region Properties

	public bool IsEditMode { get; }

	#endregion
}

/*
 * Edit mode args for list maintenance; they add nothing to the base class.
 */
namespace prironor.Shared.Interfaces.Args;

public class ListMaintEditModeChangedEventArgs : EditModeChangedEventArgs
{
	#region Constructors

	public ListMaintEditModeChangedEventArgs(bool isEditMode) : base(isEditMode)
	{
	}

	#endregion
}

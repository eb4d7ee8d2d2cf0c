/*
 * Carries one read-only flag, IsCancelOnly, set in the constructor, to handlers of a child cancel
 * event.
 */
using System;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Args;

public class ChildCancelEventArgs : EventArgs
{
	#region Constructors

	public ChildCancelEventArgs(bool isCancelOnly)
	{
		IsCancelOnly = isCancelOnly;
	}

	#endregion

	#region Properties

	public bool IsCancelOnly { get; }

	#endregion
}

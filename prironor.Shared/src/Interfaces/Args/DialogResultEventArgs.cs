/*
 * Carries a WinForms DialogResult to handlers; Value is settable, so handlers can change the
 * result.
 */
using System;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Args;

public class DialogResultEventArgs : EventArgs
{
	#region Constructors

	public DialogResultEventArgs(DialogResult value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public DialogResult Value { get; set; }

	#endregion
}

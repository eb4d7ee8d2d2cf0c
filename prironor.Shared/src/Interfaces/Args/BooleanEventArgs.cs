/*
 * Carries one boolean to handlers; Value has a public setter, so handlers may change it.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class BooleanEventArgs : EventArgs
{
	#region Constructors

	public BooleanEventArgs(bool value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public bool Value { get; set; }

	#endregion
}

/*
 * Carries one string to handlers; Value has a public setter.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class StringEventArgs : EventArgs
{
	#region Constructors

	public StringEventArgs(string value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public string Value { get; set; }

	#endregion
}

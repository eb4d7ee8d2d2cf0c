/*
 * Carries the new display text of a criteria value as one read-only string.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class CriteriaDisplayValueChangedEventArgs : EventArgs
{
	#region Constructors

	public CriteriaDisplayValueChangedEventArgs(string value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public string Value { get; }

	#endregion
}

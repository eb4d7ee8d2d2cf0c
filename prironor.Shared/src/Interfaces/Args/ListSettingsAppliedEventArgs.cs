/*
 * Carries one boolean about applied list settings; handlers can change Value.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class ListSettingsAppliedEventArgs : EventArgs
{
	#region Constructors

	public ListSettingsAppliedEventArgs(bool value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public bool Value { get; set; }

	#endregion
}

/*
 * Carries a changed criteria value as text. IsEqualNotEqualOptionsOnly defaults to false when the
 * caller omits it, and both properties are read-only.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class CriteriaDataValueChangedEventArgs : EventArgs
{
	#region Constructors

	public CriteriaDataValueChangedEventArgs(string value, bool isEqualNotEqualOptionsOnly = false)
	{
		Value = value;

		IsEqualNotEqualOptionsOnly = isEqualNotEqualOptionsOnly;
	}

	#endregion

	#region Properties

	public string Value { get; }

	public bool IsEqualNotEqualOptionsOnly { get; }

	#endregion
}

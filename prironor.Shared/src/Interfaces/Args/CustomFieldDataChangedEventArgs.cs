/*
 * Reports a custom field edit: the control's handle and name as strings, its new value, and
 * whether it is dirty. The constructor takes the handle first.
 */
using System;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Args;

public class CustomFieldDataChangedEventArgs : EventArgs
{
	#region Constructors

	public CustomFieldDataChangedEventArgs(string handle, string controlName, string value, bool isDirty)
	{
		Value = value;

		IsDirty = isDirty;

		ControlHandle = handle;

		ControlName = controlName;
	}

	#endregion

	#region Properties

	public string Value { get; }

	public bool IsDirty { get; }

	public string ControlHandle { get; }

	public string ControlName { get; }

	#endregion
}

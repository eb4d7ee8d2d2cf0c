/*
 * Wraps a ColumnDetailDto for event handlers; the Value setter is public, so a handler may replace
 * the object.
 */
using System;
using System.Windows.Forms;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.Interfaces.Args;

public class ColumnDetailEventArgs : EventArgs
{
	#region Constructors

	public ColumnDetailEventArgs(ColumnDetailDto value)
	{
		Value = value;
	}

	#endregion

	#region Properties

	public ColumnDetailDto Value { get; set; }

	#endregion
}

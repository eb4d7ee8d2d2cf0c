using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace prironor.Shared.Helpers;

public static class ControlHelper
{
	#region Methods

	/// <summary>
	/// Returns null when nothing has focus or the focused window is not a WinForms control.
	/// </summary>
	public static Control GetFocusedControl()
	{
		Control focusedControl = null;

		// To get hold of the focused control:
		var focusedHandle = GetFocus();

		if (focusedHandle != IntPtr.Zero)
		{
			// Note that if the focused Control is not a .Net control, then this will return null.
			focusedControl = Control.FromHandle(focusedHandle);
		}

		return focusedControl;
	}

	/// <summary>
	/// GetFocus reports focus only for the calling thread's message queue, so call this from the UI
	/// thread.
	/// </summary>
	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	internal static extern IntPtr GetFocus();

	#endregion
}

/*
 * Saves and restores each form's window state, size and location as per-user registry values under
 * LastState\ plus the install folder, with one subkey per form. The static constructor gets that
 * folder key once and checks a stored version number; any other version wipes the whole folder so
 * older saved layouts are dropped. SaveWindowState writes a view's values, and RestoreWindowState
 * reads them back in the order size, window state, location. It returns false early when the size
 * is missing or malformed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NLog;
using prironor.Shared.Base;
using prironor.Shared.Services;

namespace prironor.Shared.Helpers;

public static class WindowStateHelper
{
	#region Fields


	/// <summary>
	/// Kept in the Version value; any mismatch, including a missing value read as 0, clears all
	/// saved states on first use.
	/// </summary>
	private const int ExpectedVersion = 51;

	private static readonly ILogger Log;

	private const string WindowStateKey = "State";
	private const string LocationKey = "Location";
	private const string SizeKey = "Size";

	private static readonly string InstallFolder;

	private static RegistryKey _lastStateKey;

	#endregion

	static WindowStateHelper()
	{
		Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
		
		InstallFolder = ApplicationService.InstallFolder;
		
		_lastStateKey = GetOrCreateLastStateFolderKey();
		ValidateStorageVersion();
	}

	#region Methods

	public static void SaveWindowState(ViewBase view)
	{
		if (view == null || view.SaveWindowStateOnClose == false)
			return;

		var subKey = GetLastStateSubKeyForForm(view);

		if (subKey != null)
		{
			RegistryHelper.SetValueForSubkey(subKey, WindowStateKey, (int)view.WindowState);

			// For a maximized or minimized window RestoreBounds holds the normal bounds, so a
			// later restore gets a usable size to return to.
			if (view.WindowState == FormWindowState.Normal)
			{
				RegistryHelper.SetValueForSubkey(subKey, LocationKey, view.Location.ToString());

				RegistryHelper.SetValueForSubkey(subKey, SizeKey, view.Size.ToString());
			}
			else
			{
				RegistryHelper.SetValueForSubkey(subKey, LocationKey, view.RestoreBounds.Location.ToString());

				RegistryHelper.SetValueForSubkey(subKey, SizeKey, view.RestoreBounds.Size.ToString());
			}

			subKey.Close();
		}
	}

	public static bool RestoreWindowState(ViewBase view)
	{
		if (view == null || view.SaveWindowStateOnClose == false)
			return false;

		var subKey = GetLastStateSubKeyForForm(view);

		var value = subKey?.GetValue(SizeKey);

		if (value == null)
			return false;

		// Size.ToString stores text like {Width=800, Height=600}; keeping only digits, minus signs
		// and commas leaves 800,600 for the two-part split.
		var valueStr = StringHelpers.StripToOnly(value.ToString(), "-0123456789,");

		var valueArr = valueStr.Split(',');

		if (valueArr.Length == 2)
		{
			if (int.TryParse(valueArr[0], out var width) && int.TryParse(valueArr[1], out var height))
			{
				if (width > 0 && height > 0)
				{
					view.Size = new Size(width, height);
				}
			}
		}
		else
		{
			// Unreadable size text hands placement to Windows and reports failure without reading
			// the state or location.
			view.StartPosition = FormStartPosition.WindowsDefaultLocation;
			return false;
		}

		value = subKey.GetValue(WindowStateKey);

		if (value == null)
			value = 0;

		if (!int.TryParse(value.ToString(), out int wsId))
		{
			wsId = 0;
		}

		view.WindowState = GetWindowState(wsId);

		value = subKey.GetValue(LocationKey);

		if (value == null)
			return false;

		valueStr = StringHelpers.StripToOnly(value.ToString(), "-0123456789,");

		valueArr = valueStr.Split(',');

		if (valueArr.Length == 2)
		{
			if (int.TryParse(valueArr[0], out var x) && int.TryParse(valueArr[1], out var y))
			{
				// The location is applied first because IsVisibleOnAnyScreen reads the form's
				// DesktopBounds.
				view.SetDesktopLocation(x, y);

				if (IsVisibleOnAnyScreen(view))
				{
					view.StartPosition = FormStartPosition.Manual;
				}
				else
				{
					// A saved position that touches no screen's working area is replaced, so the
					// window does not open out of sight.
					view.SetDesktopLocation(1, 1);

					view.StartPosition = FormStartPosition.WindowsDefaultLocation;
				}
			}
		}
		
		subKey.Close();

		return true;
	}

	public static void Reset()
	{
		var key = RegistryHelper.GetUserRegistryKey("LastState");

		RegistryHelper.DeleteSubKeyTree(key, InstallFolder);
	}

	#endregion

	#region Support Method

	private static FormWindowState GetWindowState(int windowStateId)
	{
		// Value 1 is FormWindowState.Minimized and maps to Normal, so a window does not reopen
		// minimized; unknown values also give Normal.
		return windowStateId switch
		{
			0 => FormWindowState.Normal,
			1 => FormWindowState.Normal,
			2 => FormWindowState.Maximized,
			_ => FormWindowState.Normal
		};
	}

	/// <summary>
	/// Any registry error here is only logged as a warning, so a failed check does not stop the
	/// static constructor.
	/// </summary>
	private static void ValidateStorageVersion()
	{
		try
		{
			var value = RegistryHelper.GetValueForSubkey(_lastStateKey, "Version", "0");

			if (!int.TryParse(value.ToString(), out int version))
			{
				version = 0;
			}

			if (version != ExpectedVersion)
			{
				// remove all FormState settings
				Reset();

				// recreate lastState key folder
				_lastStateKey = GetOrCreateLastStateFolderKey();

				// store current settings version number
				RegistryHelper.SetValueForSubkey(_lastStateKey,"Version",ExpectedVersion);
			}
		}
		catch (Exception e)
		{
			Log.Warn("Unable to flush LastState keys. Version incorrect. " + e.GetBaseException().Message);
		}
	}

	private static RegistryKey GetOrCreateLastStateFolderKey()
	{
		return RegistryHelper.GetUserRegistryKey(@"LastState\" + InstallFolder);
	}

	private static RegistryKey GetLastStateSubKeyForForm(Control form)
	{
		// Each form gets a subkey named by the hash code of its Name, so forms with the same Name
		// share one saved layout.
		var controlNameHash = form.Name.GetHashCode();

		return RegistryHelper.GetRegistrySubKey(_lastStateKey, controlNameHash.ToString());
	}

	private static bool IsVisibleOnAnyScreen(Form view)
	{
		var formRectangle = view.DesktopBounds;

		foreach (var screen in Screen.AllScreens)
		{
			var workingArea = screen.WorkingArea;

			if (workingArea.IntersectsWith(formRectangle))
			{
				return true;
			}
		}

		return false;
	}
	#endregion
}

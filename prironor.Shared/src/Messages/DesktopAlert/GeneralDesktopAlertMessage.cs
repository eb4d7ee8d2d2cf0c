using System.Drawing;

namespace prironor.Shared.Messages.DesktopAlert;

/// <summary>
/// Asks for a desktop alert with the given text and image; it closes by itself after the delay when IsAutoClose is set.
/// </summary>
public class GeneralDesktopAlertMessage
{
	#region Constructor(s)

	public GeneralDesktopAlertMessage(string alertText, Image alertImage, bool isAutoClose, int autoCloseDelay)
	{
		AlertText = alertText;
		AlertImage = alertImage;
		IsAutoClose = isAutoClose;
		AutoCloseDelay = autoCloseDelay;
	}

	#endregion

	#region Properties

	public string AlertText { get; }

	public Image AlertImage { get; }

	public bool IsAutoClose { get; }

	public int AutoCloseDelay { get; }

	#endregion
}

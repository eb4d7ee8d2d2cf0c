using System.Drawing;

namespace prironor.Shared.Messages.DesktopAlert;

/// <summary>
/// Asks for the desktop alert shown when an e-mail run has finished, with the log file it wrote.
/// </summary>
public class EmailCompletedDesktopMessage
{
	#region Constructor(s)

	public EmailCompletedDesktopMessage(string alertText, Image alertImage, string logFile)
	{
		AlertText = alertText;
		AlertImage = alertImage;
		LogFile = logFile;
	}

	#endregion

	#region Properties

	public string AlertText { get; }

	public Image AlertImage { get; }

	public string LogFile { get; }

	#endregion
}

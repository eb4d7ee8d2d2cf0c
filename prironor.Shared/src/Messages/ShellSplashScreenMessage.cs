namespace prironor.Shared.Messages;

/// <summary>
/// Asks the shell to show (true) or close (false) the splash screen while a main window starts.
/// </summary>
public class ShellSplashScreenMessage
{
	#region Constructor(s)

	public ShellSplashScreenMessage(bool isVisible)
	{
		IsVisible = isVisible;
	}

	#endregion

	#region Properties

	public bool IsVisible { get; }

	#endregion
}

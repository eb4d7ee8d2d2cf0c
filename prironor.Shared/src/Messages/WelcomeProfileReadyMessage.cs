using prironor.Enum;
using prironor.Shared.DTOs.Login;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent from the welcome screen when a database profile is ready, with the action the user chose.
/// </summary>
public class WelcomeProfileReadyMessage
{
	#region Constructor(s)

	public WelcomeProfileReadyMessage(WelcomeActionEnum welcomeAction, DatabaseProfileDto databaseProfile)
	{
		WelcomeAction = welcomeAction;
		DatabaseProfile = databaseProfile;
	}

	#endregion

	#region Properties

	public WelcomeActionEnum WelcomeAction { get; }

	public DatabaseProfileDto DatabaseProfile { get; }

	#endregion
}

namespace prironor.Shared.Messages;

/// <summary>
/// Sent after a login attempt: the user id, whether the login succeeded, and the database profile used.
/// </summary>
public class LoginResultMessage
{
	#region Constructor(s)

	public LoginResultMessage(int userId, bool isLoggedIn, string databaseProfileName)
	{
		UserId = userId;
		IsLoggedIn = isLoggedIn;
		DatabaseProfileName = databaseProfileName;
	}

	#endregion

	#region Properties

	public int UserId { get; }

	public bool IsLoggedIn { get; }

	public string DatabaseProfileName { get; }

	#endregion
}

namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Tells whether the front desk unattended mode is active.
/// </summary>
public class UnattendedModeActiveStateChangedMessage
{
	#region Constructor(s)

	public UnattendedModeActiveStateChangedMessage(bool isActive)
	{
		IsActive = isActive;
	}

	#endregion

	#region Properties

	public bool IsActive { get; }

	#endregion
}

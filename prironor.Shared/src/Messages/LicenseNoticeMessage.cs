namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether the licence notice is to be shown.
/// </summary>
public class LicenseNoticeMessage
{
	#region Constructor(s)

	public LicenseNoticeMessage(bool isVisible)
	{
		IsVisible = isVisible;
	}

	#endregion

	#region Properties

	public bool IsVisible { get; }

	#endregion
}

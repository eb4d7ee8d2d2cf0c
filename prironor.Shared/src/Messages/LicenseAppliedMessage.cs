using prironor.Shared.DTOs.Login;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent when a licence has been read and applied, carrying it.
/// </summary>
public class LicenseAppliedMessage
{
	#region Constructor(s)

	public LicenseAppliedMessage(LicenseDto license)
	{
		License = license;
	}

	#endregion

	#region Properties

	public LicenseDto License { get; }

	#endregion
}

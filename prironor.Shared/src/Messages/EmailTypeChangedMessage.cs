using prironor.Shared.DTOs.Email;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the e-mail type the user chose.
/// </summary>
public class EmailTypeChangedMessage
{
	#region Constructor(s)

	public EmailTypeChangedMessage(EmailTypeDto emailType)
	{
		EmailType = emailType;
	}

	#endregion

	#region Properties

	public EmailTypeDto EmailType { get; }

	#endregion
}

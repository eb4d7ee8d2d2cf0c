using System.Collections.Generic;
using prironor.Shared.DTOs.Email;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the e-mail profiles after they were changed.
/// </summary>
public class EmailProfilesChangedMessage
{
	#region Constructor(s)

	public EmailProfilesChangedMessage(IEnumerable<EmailProfileDto> profileList)
	{
		ProfileList = profileList;
	}

	#endregion

	#region Properties

	public IEnumerable<EmailProfileDto> ProfileList { get; }

	#endregion
}

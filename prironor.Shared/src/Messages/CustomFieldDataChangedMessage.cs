using System;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the workspace type as token after custom field data was saved, carrying the save time.
/// </summary>
public class CustomFieldDataChangedMessage
{
	#region Constructor(s)

	public CustomFieldDataChangedMessage(DateTime updatedDate)
	{
		UpdatedDate = updatedDate;
	}

	#endregion

	#region Properties

	public DateTime UpdatedDate { get; }

	#endregion
}

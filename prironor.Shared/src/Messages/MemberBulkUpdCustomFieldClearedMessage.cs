namespace prironor.Shared.Messages;

/// <summary>
/// Sent when a custom field clear toggle is switched in the bulk update: the toggle, its handle and name, and whether it is on.
/// </summary>
public class MemberBulkUpdCustomFieldClearedMessage
{
	#region Constructor(s)

	public MemberBulkUpdCustomFieldClearedMessage(object sender, string senderHandle, string controlName, bool isChecked)
	{
		Sender = sender;
		Handle = senderHandle;
		ToggleName = controlName;
		IsOn = isChecked;
	}

	#endregion

	#region Properties

	public object Sender { get; }

	public string Handle { get; }

	public string ToggleName { get; }

	public bool IsOn { get; }

	#endregion
}

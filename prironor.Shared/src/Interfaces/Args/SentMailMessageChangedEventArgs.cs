/*
 * Carries the id of a sent email together with its message text; both are read-only.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class SentMailMessageChangedEventArgs : EventArgs
{
	#region Constructors

	public SentMailMessageChangedEventArgs(int emailId, string messageText)
	{
		EmailId = emailId;

		MessageText = messageText;
	}

	#endregion

	#region Properties

	public int EmailId { get; }

	public string MessageText { get; }

	#endregion
}

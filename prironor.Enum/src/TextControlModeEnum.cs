namespace prironor.Enum
{
	/// <summary>
	/// Zero is Email, the mode of an unset field.
	/// </summary>
	public enum TextControlMode
	{
		Email = 0,
		Document = 1,

		Edit = 2,
		Tagged = Document,
		View = 4,
		DefaultSingleDocument = Email,
	}

	public enum TextControlOutputAction
	{
		Send = 0,
		SendAll = 1,
		Cancel = 2,
		Completed = 3,
		Failed = 4,

		// Other names the callers use for the members above.
		ProcessComplete = Completed,
		SendCurrent = Send,
		Cancelled = Cancel,
	}
}

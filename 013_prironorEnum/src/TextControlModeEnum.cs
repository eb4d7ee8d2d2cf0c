namespace prironor.Enum
{
	/// <summary>
	/// Zero is Email, the mode of an unset field.
	/// </summary>
	public enum TextControlMode
	{
		Email = 0,
		Document = 1,
	}

	public enum TextControlOutputAction
	{
		Send = 0,
		SendAll = 1,
		Cancel = 2,
		Completed = 3,
		Failed = 4
	}
}

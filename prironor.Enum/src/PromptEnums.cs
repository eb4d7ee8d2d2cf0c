namespace prironor.Enum
{
	/// <summary>
	/// Values run from zero, so an unset field means OK.
	/// </summary>
	public enum PromptButtonSetEnum
	{
		OK = 0,
		OkCancel = 1,
		YesNo = 2,
		YesNoCancel = 3,
		AbortRetryIgnore = 4,
		RetryCancel = 5
	}

	public enum PromptDefaultButtonEnum
	{
		OK = 0,
		Cancel = 1,
		Yes = 2,
		No = 3,
		None = 4,
		Abort = 5,
		Retry = 6,
		Ignore = 7,

		// Other names the callers use for the members above.
		ButtonCancel = Cancel,
	}

	public enum PromptIconEnum
	{
		Ok = 0,
		Informational = 1,
		Help = 2,
		Warning = 3,
		Blocking = 4,
		Critical = 5,

		// Other names the callers use for the members above.
		Question = Help,
		CriticalError = Critical,
		Error = Critical,
	}

	/// <summary>
	/// Uses the same numbers as PromptDefaultButtonEnum, so a result and a default button compare
	/// by value.
	/// </summary>
	public enum PromptResultTypeEnum
	{
		OK = 0,
		Cancel = 1,
		Yes = 2,
		No = 3,
		None = 4,
		Abort = 5,
		Retry = 6,
		Ignore = 7,

		// Other names the callers use for the members above.
		Ok = OK,
	}
}

namespace prironor.Enum
{
	public enum UpdateTypeEnum
	{
		/// <summary>
		/// None is zero, so an unset update type does nothing.
		/// </summary>
		None = 0,
		Prompt = 1,
		AutomaticFullInstall = 2,
		AutomaticPatchInstall = 3
	}
}

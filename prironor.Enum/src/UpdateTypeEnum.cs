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
		AutomaticPatchInstall = 3,

		// Other names the callers use for the members above.
		FullInstall = AutomaticFullInstall,
		NoUpdateAvailable = None,
		Patch = AutomaticPatchInstall,
		Optional = Prompt,

		AvailableIsIgnored = 4,
		AutoUpdateOnNextSession = 5,
		AutoUpdateOnStartup = 6,
	}
}

namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether a report is loaded, whether it has settings, and its name.
/// </summary>
public class ReportLoadedStateMessage
{
	#region Constructor(s)

	public ReportLoadedStateMessage(bool isLoaded, bool hasSettings, string reportName)
	{
		IsLoaded = isLoaded;
		HasSettings = hasSettings;
		ReportName = reportName;
	}

	#endregion

	#region Properties

	public bool IsLoaded { get; }

	public bool HasSettings { get; }

	public string ReportName { get; }

	#endregion
}

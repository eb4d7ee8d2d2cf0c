using prironor.Shared.DTOs.Reports;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the user report that was changed.
/// </summary>
public class UserReportModifiedMessage
{
	#region Constructor(s)

	public UserReportModifiedMessage(UserReportDto udfReportData)
	{
		UdfReportData = udfReportData;
	}

	#endregion

	#region Properties

	public UserReportDto UdfReportData { get; }

	#endregion
}

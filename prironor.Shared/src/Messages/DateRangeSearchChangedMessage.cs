using System;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the range key as token when a date range search changes: the operator, and either the base date or the range text.
/// </summary>
public class DateRangeSearchChangedMessage
{
	#region Constructor(s)

	public DateRangeSearchChangedMessage(string dateRangeOperator, DateTime? baseDate, string dateRange)
	{
		Operator = dateRangeOperator;
		BaseDate = baseDate;
		DateRange = dateRange;
	}

	#endregion

	#region Properties

	public string Operator { get; }

	public DateTime? BaseDate { get; }

	public string DateRange { get; }

	#endregion
}

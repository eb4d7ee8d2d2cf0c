/*
 * Builds and reads back a date range held in one string. BuildDateRange joins two dates as
 * start|end, and ReloadDateRange splits such a string and parses both halves back into dates; each
 * result object records whether the range was valid.
 */
using System;
using System.Globalization;
using NLog;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Extensions;
using prironor.Shared.Services;

namespace prironor.Shared.Helpers;

public static class DateRangeSearchHelper
{
	#region Methods

	public static DateRangeBuildResultDto BuildDateRange(DateTime? rangeStart, DateTime? rangeEnd)
	{
		var rangeResult = new DateRangeBuildResultDto();
		
		if (rangeStart != null && rangeEnd != null)
		{
			var rangeStartFmt = rangeStart.Value.ToSqlDateString();

			var rangeEndFmt = rangeEnd.Value.ToSqlDateString();

			rangeResult.IsValidRange = true;

			rangeResult.DateRange = $"{rangeStartFmt}|{rangeEndFmt}";
		}
		else
		{
			rangeResult.IsValidRange = false;

			// With one or both dates missing the range is invalid, and only the start date, if it
			// was given, is passed back.
			rangeResult.RangeStartDateOnly = rangeStart != null ? new DateTime?(rangeStart.Value) : null;
		}

		return rangeResult;
	}

	public static DateRangeReloadResultDto ReloadDateRange(string rangeValue)
	{
		var rangeResult = new DateRangeReloadResultDto { IsValidRange = false };
		
		if (string.IsNullOrEmpty(rangeValue) == false)
		{
			// RemoveEmptyEntries means a value with an empty side, such as "x|", yields one part
			// and is rejected by the count check below.
			var rangeParts = rangeValue.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

			if (rangeParts.Length == 2)
			{
				if (DateTime.TryParseExact(rangeParts[0],
					"yyyy-MM-dd",
					CultureInfo.InvariantCulture,
					DateTimeStyles.None, out var rangeStart))
				{
					if (DateTime.TryParseExact(rangeParts[1],
						"yyyy-MM-dd",
						CultureInfo.InvariantCulture,
						DateTimeStyles.None, out var rangeEnd))
					{
						rangeResult.IsValidRange = true;

						rangeResult.RangeStartDate = rangeStart;

						rangeResult.RangeEndDate = rangeEnd;
					}
				}
			}
		}

		return rangeResult;
	}

	#endregion
}

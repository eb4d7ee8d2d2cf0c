/*
 * Parses an end-date preference string of the form rule|side and derives a suggested end date from
 * it. The left part picks a rule: ADD plus a number adds that many months to the current end date;
 * DDMM plus four digits gives the next coming day and month from today; DDMMYY plus eight digits
 * gives a fixed date. The right part sets DebitCreditOption to C or D, or to B for anything else,
 * and ShouldDateIncrement compares it with a posting's value. Both constructors parse at once, and
 * any failure leaves IsSettingValid false and the parsed values cleared.
 */
using System;
using System.Linq;

namespace prironor.Shared.Helpers;

public class SuggestedEndDateHelper : IDisposable
{
	#region Fields

	/// <summary>
	/// Halves of the preference set by SplitPreference; ClearValues does not reset them, so
	/// SetDebitCredit still reads the right half after a failed parse.
	/// </summary>
	private string _value0;
	private string _value1;

	/// <summary>
	/// Base date for the ADD rule only; the DDMM and DDMMYY rules do not read it.
	/// </summary>
	private readonly DateTime _currentEndDate;

	#endregion

	#region Constructors

	public SuggestedEndDateHelper(string prefValue)
	{
		_currentEndDate = DateTime.Today;
		ParsePreference(prefValue);
		SetDebitCredit();
	}

	public SuggestedEndDateHelper(string prefValue, DateTime? currentEndDate)
	{
		_currentEndDate = currentEndDate ?? DateTime.Today;
		ParsePreference(prefValue);
		SetDebitCredit();
	}

	#endregion

	#region Properties

	public string PreferenceOption { get; private set; }

	public bool IsSettingValid { get; private set; }

	public string MonthMm { get; private set; }
	public string DayDd { get; private set; }
	public int Year { get; private set; }

	public int IncrementNumber { get; private set; }

	public DateTime? SuggestedEndDate { get; private set; }

	public string DebitCreditOption { get; private set;	}

	#endregion

	#region Methods

	public bool ShouldDateIncrement(string postingDebitCreditValue)
	{
		// B matches every posting value, so when the setting names neither C nor D, every posting
		// increments the date.
		if (DebitCreditOption == postingDebitCreditValue || DebitCreditOption == "B")
		{
			return true;
		}

		return false;
	}

	#endregion

	#region Support Methods

	private void ParsePreference(string prefValue)
	{
		ClearValues();
        
		IsSettingValid = SplitPreference(prefValue);

		if (IsSettingValid)
		{
			// DDMMYY must be tested before DDMM, since every DDMMYY value also starts with DDMM.
			if (prefValue.StartsWith("ADD"))
			{
				PreferenceOption = "ADD";

				IsSettingValid = ParseAddDays();
			}
			else if (prefValue.StartsWith("DDMMYY"))
			{
				PreferenceOption = "DDMMYY";

				IsSettingValid = ParseDdMmYyyy();
			}
			else if (prefValue.StartsWith("DDMM"))
			{
				PreferenceOption = "DDMM";

				IsSettingValid = ParseDdMm();
			}
		}

		if (IsSettingValid == false)
		{
			ClearValues();
		}
	}

	private bool SplitPreference(string prefValue)
	{
		if (string.IsNullOrEmpty(prefValue) == false)
		{
			if (prefValue.Contains('|'))
			{
				// Only exactly two parts are kept; a value like "ADD3|C|x" leaves both halves
				// null, so the split check fails.
				var leftRight = prefValue.Split('|');

				if (leftRight.Length == 2)
				{
					_value0 = leftRight[0];

					_value1 = leftRight[1];
				}
			}
		}

		return !string.IsNullOrEmpty(_value0) && !string.IsNullOrEmpty(_value1);
	}

	private void SetDebitCredit()
	{
		if (_value1 != null)
		{
			if (_value1 == "C" || _value1 == "D")
			{
				DebitCreditOption = _value1;

				return;
			}
		}

		DebitCreditOption = "B";
	}

	private void ClearValues()
	{
		PreferenceOption = "NA";

		MonthMm = null;
		DayDd = null;
		Year = 0;
		SuggestedEndDate = null;

		IncrementNumber = 0;
	}

	private bool ParseAddDays()
	{
		var addDays = _value0.Replace("ADD", string.Empty);

		if (int.TryParse(addDays, out var addValue))
		{
			IncrementNumber = addValue;

			// The number counts months: "ADD3|B" sets IncrementNumber to 3 and the suggestion to
			// three months after the current end date.
			SuggestedEndDate = _currentEndDate.AddMonths(IncrementNumber);

			return true;
		}

		return false;
	}

	private bool ParseDdMm()
	{
		var dayMonth = _value0.Replace("DDMM", string.Empty);
		// Example: "DDMM1503|C" leaves "1503" here, giving day 15 and month 3.
		if (dayMonth.Length != 4)
		{
			return false;
		}

		var day = dayMonth.Substring(0, 2);

		// If the day is not numeric it stays 0 and is rejected below.
		if (int.TryParse(day, out var dayValue))
		{
			if (dayValue > 0 && dayValue <= 31)
			{
				DayDd = day;
			}
			else
			{
				return false;
			}
		}

		var month = dayMonth.Substring(2, 2);

		if (int.TryParse(month, out var monthValue))
		{
			if (monthValue > 0 && monthValue <= 12)
			{
				MonthMm = month;
			}
			else
			{
				return false;
			}
		}

		// Day 31 in a 30-day month, or 29 Feb outside a leap year, is rejected here.
		if (dayValue < 1 || monthValue < 1 || dayValue > DateTime.DaysInMonth(DateTime.Today.Year, monthValue))
		{
			return false;
		}

		var suggestedEndDate = new DateTime(DateTime.Today.Year, monthValue, dayValue);

		// A day and month already past this year move to next year, so the suggestion is not
		// earlier than today.
		if (suggestedEndDate < DateTime.Today)
		{
			suggestedEndDate = suggestedEndDate.AddYears(1);
		}

		SuggestedEndDate = suggestedEndDate;

		return true;
	}

	private bool ParseDdMmYyyy()
	{
		var dayMonthYear = _value0.Replace("DDMMYY", string.Empty);

		// Eight digits are required: two for the day, two for the month and four for the year,
		// which must lie between 1 and 3000.
		if (dayMonthYear.Length != 8)
		{
			return false;
		}

		var day = dayMonthYear.Substring(0, 2);

		if (int.TryParse(day, out var dayValue))
		{
			if (dayValue > 0 && dayValue <= 31)
			{
				DayDd = day;
			}
			else
			{
				return false;
			}
		}

		var month = dayMonthYear.Substring(2, 2);

		if (int.TryParse(month, out var monthValue))
		{
			if (monthValue > 0 && monthValue <= 12)
			{
				MonthMm = month;
			}
			else
			{
				return false;
			}
		}

		string year = dayMonthYear.Substring(4, 4);

		if (int.TryParse(year, out var yearValue))
		{
			if (yearValue > 0 && yearValue <= 3000)
			{
				Year = yearValue;
			}
			else
			{
				return false;
			}
		}

		if (dayValue < 1 || monthValue < 1 || yearValue < 1 || dayValue > DateTime.DaysInMonth(yearValue, monthValue))
		{
			return false;
		}

		var suggestedEndDate = new DateTime(yearValue, monthValue, dayValue);

		SuggestedEndDate = suggestedEndDate;

		return true;
	}

	#endregion

	public void Dispose()
	{
	}
}

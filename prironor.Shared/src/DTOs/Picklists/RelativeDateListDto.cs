/*
 * Describes one relative date choice, with a code, a name and a flag for whether it spans a range.
 * It fills a combo box through IComboBoxStringDto, whose data value is a string, so a selection
 * yields the code rather than the numeric id.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
	[StoredProcedureGetMultiple("sp_LST_GetRelativeDates", new string[] { })]
	[CachableCollection(true)]
	public class RelativeDateListDto : DtoBase, IComboBoxStringDto
	{
		private int _relativeDateId;
		private string _relativeDateCode;
		private string _relativeDateName;
		private bool _isDateRange;

		[DbColumn("id", propertyName: "RelativeDateId", IsKey = true)]
		public int RelativeDateId
		{
			get => _relativeDateId;
			set => SetValue(ref _relativeDateId, value);
		}

		[DbColumn("relative_date_code")]
		public string RelativeDateCode
		{
			get => _relativeDateCode;
			set => SetValue(ref _relativeDateCode, value);
		}

		[DbColumn("relative_date_name")]
		public string RelativeDateName
		{
			get => _relativeDateName;
			set => SetValue(ref _relativeDateName, value);
		}

		[DbColumn("date_range_ind", DbType = typeof(string))]
		public bool IsDateRange
		{
			get => _isDateRange;
			set => SetValue(ref _isDateRange, value);
		}

		// The combo box value is RelativeDateCode; RelativeDateId is the row key but is not
		// exposed through the interface.
		public string DataValueProperty
		{
			get => RelativeDateCode;
			set => RelativeDateCode = value;
		}
		public string DisplayValueProperty
		{
			get => RelativeDateName;
			set => RelativeDateName = value;
		}
		// For RelativeDates we should never have a default value
		public bool IsDefaultProperty { get; set; } = false;
	}
}

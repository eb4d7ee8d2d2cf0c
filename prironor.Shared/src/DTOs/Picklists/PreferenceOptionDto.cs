/*
 * Describes one selectable option of a preference: a display name, the string stored as its value,
 * and a sort order. Its get-multiple procedure takes no parameters, unlike the category and
 * definition lists, which are fetched by application id.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
	[StoredProcedureGetMultiple("sp_SYS_GetPreferenceOptions", new string[] { })]
	[CachableCollection(true)]
	public class PreferenceOptionDto : DtoBase
	{
		private int _optionId;
		private int _preferenceId;
		private string _displayName;
		private string _dataValue;
		private int _sortOrder;

		[DbColumn("id", propertyName: "OptionId", IsKey = true)]
		[Browsable(false)]
		public int OptionId
		{
			get => _optionId;
			set => SetValue(ref _optionId, value);
		}

		[DbColumn("preference_id")]
		public int PreferenceId
		{
			get => _preferenceId;
			set => SetValue(ref _preferenceId, value);
		}

		[DbColumn("display_name")]
		public string DisplayName
		{
			get => _displayName;
			set => SetValue(ref _displayName, value);
		}

		[DbColumn("data_value")]
		public string DataValue
		{
			get => _dataValue;
			set => SetValue(ref _dataValue, value);
		}

		// Kept as a plain number; nothing in this class orders the options by it.
		[DbColumn("sort_order")]
		public int SortOrder
		{
			get => _sortOrder;
			set => SetValue(ref _sortOrder, value);
		}
	}
}

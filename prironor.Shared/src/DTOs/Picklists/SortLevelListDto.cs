/*
 * Describes one sort level choice, cached and with no update procedure named. It exposes its
 * fields through ISystemListRecordDto the same way the reference list does.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
	[StoredProcedureGetMultiple("sp_LST_GetSortLevels", new string[] { })]
	[CachableCollection(true)]
	public class SortLevelListDto : DtoBase, ISystemListRecordDto
	{
		private int _sortLevelId;
		private string _displayName;
		private bool _isDefault;

		[DbColumn("id", propertyName: "SortLevelId", IsKey = true)]
		public int SortLevelId
		{
			get => _sortLevelId;
			set => SetValue(ref _sortLevelId, value);
		}

		[DbColumn("display_name")]
		public string DisplayName
		{
			get => _displayName;
			set => SetValue(ref _displayName, value);
		}

		[DbColumn("default_ind", DbType = typeof(string))]
		public bool IsDefault
		{
			get => _isDefault;
			set => SetValue(ref _isDefault, value);
		}

		// DisplayName becomes the shown text and SortLevelId the integer value, and writes through
		// these properties reach the backing fields via SetValue.
		public string DisplayValueProperty
		{
			get => DisplayName;
			set => DisplayName = value;
		}
		public int DataValueProperty
		{
			get => SortLevelId;
			set => SortLevelId = value;
		}
		public bool IsDefaultProperty
		{
			get => IsDefault;
			set => IsDefault = value;
		}
	}
}

/*
 * Describes one editable reference list entry: a key, a required name of at most 50 characters,
 * and a default flag. It is the only class here with an update procedure and with collection
 * caching turned off, and it exposes its fields through ISystemListRecordDto.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
	[CachableCollection(false)]
	[StoredProcedureGetMultiple("sp_LST_GetReferences", new string[] { })]
	[StoredProcedureUpdate("sp_LST_ModifyReference")]
	public class ReferenceListDto : DtoBase, ISystemListRecordDto
	{
		private int _referenceId;
		private string _referenceName;
		private bool _isDefault;

		[DbColumn("id", propertyName: "ReferenceId", IsKey = true)]
		public int ReferenceId
		{
			get => _referenceId;
			set => SetValue(ref _referenceId, value);
		}

		[RequiredProperty("Reference Name"), MaxLength(50)]
		[DisplayName("Name")]
		[GridColumnSort(1, false)]
		[GridColumnWidthAuto]
		[DbColumn("reference_name")]
		public string ReferenceName
		{
			get => _referenceName;
			set => SetValue(ref _referenceName, value);
		}

		[DisplayName("Default")]
		[DbColumn("default_ind", DbType = typeof(string))]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.YesNoIndicator)]
		public bool IsDefault
		{
			get => _isDefault;
			set => SetValue(ref _isDefault, value);
		}


		// The interface properties forward to ReferenceName, ReferenceId and IsDefault. Writes
		// through the interface therefore still go through SetValue, and both views always agree.
		public string DisplayValueProperty
		{
			get => ReferenceName;
			set => ReferenceName = value;
		}
		public int DataValueProperty
		{
			get => ReferenceId;
			set => ReferenceId = value;
		}
		public bool IsDefaultProperty
		{
			get => IsDefault;
			set => IsDefault = value;
		}
	}
}

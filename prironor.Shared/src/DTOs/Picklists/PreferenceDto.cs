/*
 * Describes one preference definition row, fetched per application id like the categories. It
 * holds a category id and a parent preference id alongside display, limit and default settings.
 * Column-tagged properties write through SetValue, while the members at the end are either
 * computed from ScopeId, MinValue and MaxValue or held only in memory.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Resources;
using System;
using System.ComponentModel;
using System.Drawing;

namespace prironor.Shared.DTOs.Picklists
{
	[StoredProcedureGetMultiple("sp_SYS_GetPreferenceDefinitions", new[] { "pvApplication_Id" })]
	[CachableCollection(true)]
	public class PreferenceDto : DtoBase
	{
		private int _preferenceId;
		private int _categoryId;
		private int _parentPreferenceId;
		private string _displayLabel;
		private int _displayTypeId;
		private int _maxLength;
		private int _minValue;
		private int _maxValue;
		private string _defaultValue;
		private string _description;
		private int _scopeId;
		private bool _isVisible;
		private int _storageId;

		[DbColumn("id", propertyName: "PreferenceId", IsKey = true)]
		public int PreferenceId
		{
			get => _preferenceId;
			set => SetValue(ref _preferenceId, value);
		}

		[DbColumn("category_id")]
		public int CategoryId
		{
			get => _categoryId;
			set => SetValue(ref _categoryId, value);
		}

		[DbColumn("parent_preference_id")]
		public int ParentPreferenceId
		{
			get => _parentPreferenceId;
			set => SetValue(ref _parentPreferenceId, value);
		}

		[DbColumn("display_label")]
		public string DisplayLabel
		{
			get => _displayLabel;
			set => SetValue(ref _displayLabel, value);
		}

		[DbColumn("display_type_id")]
		public int DisplayTypeId
		{
			get => _displayTypeId;
			set => SetValue(ref _displayTypeId, value);
		}

		[DbColumn("max_length")]
		public int MaxLength
		{
			get => _maxLength;
			set => SetValue(ref _maxLength, value);
		}

		[DbColumn("min_value")]
		public int MinValue
		{
			get => _minValue;
			set => SetValue(ref _minValue, value);
		}

		[DbColumn("max_value")]
		public int MaxValue
		{
			get => _maxValue;
			set => SetValue(ref _maxValue, value);
		}

		[DbColumn("default_value")]
		public string DefaultValue
		{
			get => _defaultValue;
			set => SetValue(ref _defaultValue, value);
		}

		[DbColumn("description")]
		public string Description
		{
			get => _description;
			set => SetValue(ref _description, value);
		}

		[DbColumn("scope_id")]
		public int ScopeId
		{
			get => _scopeId;
			set => SetValue(ref _scopeId, value);
		}

		// The column's database type is given as string while the property is a bool, the same
		// pairing used by every indicator column in these files.
		[DbColumn("visible_ind", DbType = typeof(string))]
		public bool IsVisible
		{
			get => _isVisible;
			set => SetValue(ref _isVisible, value);
		}

		[DbColumn("storage_id")]
		public int StorageId
		{
			get => _storageId;
			set => SetValue(ref _storageId, value);
		}

		// True only when ScopeId equals the System member of PreferenceScopeEnum. Every other
		// scope counts as a user preference for the image and tip below.
		public bool IsSystemPreference => ScopeId == (int)PreferenceScopeEnum.System;
		// Plain auto property with no column tag and no SetValue call, so it is not filled from
		// the row and its changes bypass SetValue.
		public bool IsSecurityCheckPassed { get; set; }

		public Image PreferenceImage => IsSystemPreference ? Images.IconSystemPreference : Images.IconUserPreference;
		public string PreferenceScopeTip => IsSystemPreference ? "This setting affects all users." : "This setting only affects the current user.";
		// Built on each read. For example, MinValue 1 and MaxValue 10 give "Range Allowed: 1 -
		// 10", and limits that were never set show as 0.
		public string RangeDisplay => $"Range Allowed: {MinValue} - {MaxValue}";
	}
}

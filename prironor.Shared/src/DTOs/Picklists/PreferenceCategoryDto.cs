/*
 * Describes one preference category row, fetched by the stored procedure named on the class with
 * an application id parameter. Each property writes through DtoBase.SetValue and is tagged with
 * its column name, with id as the key.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
	[StoredProcedureGetMultiple("sp_SYS_GetPreferenceCategories", new[] { "pvApplication_Id" })]
	[CachableCollection(true)]
	public class PreferenceCategoryDto : DtoBase
	{
		private int _categoryId;
		private string _displayName;
		private string _categoryName;
		private string _description;

		[DbColumn("id", propertyName: "CategoryId", IsKey = true)]
		public int CategoryId
		{
			get => _categoryId;
			set => SetValue(ref _categoryId, value);
		}

		[DbColumn("display_name")]
		public string DisplayName
		{
			// Returns an empty string instead of null when no name has been set, unlike the other
			// string properties in this class.
			get => _displayName ?? "";
			set => SetValue(ref _displayName, value);
		}

		[DbColumn("category_name")]
		[Browsable(false)]
		public string CategoryName
		{
			get => _categoryName;
			set => SetValue(ref _categoryName, value);
		}

		[DbColumn("description")]
		[Browsable(false)]
		public string Description
		{
			get => _description;
			set => SetValue(ref _description, value);
		}
	}
}

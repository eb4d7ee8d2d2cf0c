/*
 * Holds one posting availability row: id key, description and display name. The rows come from the
 * stored procedure named on the class, no update procedure is declared, and the collection is
 * marked CachableCollection(true). For ISystemListRecordDto, DisplayName is the display text and
 * AvailabilityId the value.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetPostingAvailabilityTypes")]
    public class PostingAvailabilityTypeListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _availabilityId;
        private string _description;
        private string _displayName;

        #endregion


        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(AvailabilityId))]
        public int AvailabilityId
        {
            get { return _availabilityId; }
            set { SetValue(ref _availabilityId, value, nameof(AvailabilityId)); }
        }


        [DbColumn("description", PropertyName = nameof(Description))]
        public string Description
        {
            get { return _description; }
            set { SetValue(ref _description, value, nameof(Description)); }
        }


        [DbColumn("display_name", PropertyName = nameof(DisplayName))]
        public string DisplayName
        {
            get { return _displayName; }
            set { SetValue(ref _displayName, value, nameof(DisplayName)); }
        }

        #endregion


        #region ISystemListRecordDto

        /// <summary>
        /// Uses DisplayName, not Description, as the text, and setting it writes DisplayName.
        /// </summary>
        public string DisplayValueProperty
        {
            get { return DisplayName; }
            set { DisplayName = value; }
        }


        public int DataValueProperty
        {
            get { return AvailabilityId; }
            set { AvailabilityId = value; }
        }


        /// <summary>
        /// Unmapped auto-property with no default column behind it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }

}

/*
 * Rows of sp_SYS_GetPreviewSettings, which is called with a user and a workspace type. Each column
 * is mapped onto a property through DbColumn. The type declares no update or single-get procedure,
 * so it is only read as a collection. CachableCollection(false) is set on it.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// The previews a user has placed in a workspace, with their names.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetPreviewSettings", "pvUser_Sec_Id", "pvWorkspace_Type_Id")]
    [CachableCollection(false)]
    public class PreviewSettingsDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// The preview type is a plain int read from preview_type_id, with no check on its range.
        /// </summary>
        private int _previewTypeId;
        [DbColumn("preview_type_id")]
        public int PreviewTypeId
        {
            get => _previewTypeId;
            set => SetValue(ref _previewTypeId, value);
        }

        private string _previewName;
        [DbColumn("preview_name")]
        public string PreviewName
        {
            get => _previewName;
            set => SetValue(ref _previewName, value);
        }

        /// <summary>
        /// The position is kept as an int, not as the enum, so any number from the column is
        /// accepted unchanged.
        /// </summary>
        private int _previewPositionId;
        /// <summary>
        /// Left, center or right (PreviewPosition).
        /// </summary>
        [DbColumn("preview_position_id")]
        public int PreviewPositionId
        {
            get => _previewPositionId;
            set => SetValue(ref _previewPositionId, value);
        }

        #endregion Properties
    }
}

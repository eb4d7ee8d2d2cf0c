using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// The preview a user shows in one position (left, center, right) of a workspace.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetPreviewChoices", "pvUser_Sec_Id", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyPreviewChoice")]
    [CachableCollection(false)]
    public class PreviewChoiceDto : DtoBase
    {
        #region Properties

        private int _previewChoiceId;
        [DbColumn("id", IsKey = true)]
        public int PreviewChoiceId
        {
            get => _previewChoiceId;
            set => SetValue(ref _previewChoiceId, value);
        }

        private int _userSecId;
        [DbColumn("user_sec_id")]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        private int _previewTypeId;
        [DbColumn("preview_type_id")]
        public int PreviewTypeId
        {
            get => _previewTypeId;
            set => SetValue(ref _previewTypeId, value);
        }

        private int _previewPositionId;
        [DbColumn("preview_position_id")]
        public int PreviewPositionId
        {
            get => _previewPositionId;
            set => SetValue(ref _previewPositionId, value);
        }

        #endregion Properties

        private bool _isDeleted;
        /// <summary>
        /// Set when the position is cleared, so the next save removes the row; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }
    }
}

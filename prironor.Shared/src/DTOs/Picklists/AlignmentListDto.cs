/*
 * Holds one alignment entry for a picklist, read through sp_LST_GetAlignments, with an integer
 * key, a display name and a default flag mapped to columns by DbColumn. It names no update
 * procedure and carries no validation, length or grid attributes. It is reached mainly through the
 * combo box and system list adapters at the end.
 */
using prironor.Shared.Attributes;
using System.Data;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetAlignments")]
    public class AlignmentListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _alignmentId;
        private string _displayName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int AlignmentId
        {
            get => _alignmentId;
            set => SetValue(ref _alignmentId, value);
        }

        [DbColumn("display_name")]
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        /// <summary>
        /// default_ind has a string column type behind a bool property; nothing in this class
        /// converts it.
        /// </summary>
        [DbColumn("default_ind", null, DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }
        #endregion

        #region interfaceprops
        /// <summary>
        /// The adapters read and write DisplayName, AlignmentId and IsDefault directly, so both
        /// paths share one backing field each.
        /// </summary>
        public string DisplayValueProperty { get => DisplayName; set => DisplayName = value; }
        public int DataValueProperty { get => AlignmentId; set => AlignmentId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}

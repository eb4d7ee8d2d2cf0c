/*
 * Holds one case entry for a cached picklist, read through sp_LST_GetCases, with an integer key, a
 * display name and a default flag mapped to columns by DbColumn. It names no update procedure and
 * has no validation or grid attributes. It is used through the combo box and system list adapters
 * at the end.
 */
using prironor.Shared.Attributes;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetCases")]
    public class CaseListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _caseId;
        private string _displayName;
        private bool _isDefault;
        #endregion


        #region props
        [DbColumn("id", IsKey = true)]
        public int CaseId
        {
            get => _caseId;
            set => SetValue(ref _caseId, value);
        }

        [DbColumn("display_name")]
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        /// <summary>
        /// default_ind is typed as a string column even though the property is bool; no conversion
        /// happens in this class.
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
        /// The display and data values come from DisplayName and CaseId, which are read from
        /// display_name and id.
        /// </summary>
        public string DisplayValueProperty { get => DisplayName; set => DisplayName = value; }
        public int DataValueProperty { get => CaseId; set => CaseId = value; }
        /// <summary>
        /// Maps to IsDefault, which is the value read from
        /// default_ind.
        /// </summary>
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}

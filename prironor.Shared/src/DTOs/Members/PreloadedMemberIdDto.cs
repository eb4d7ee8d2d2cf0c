/*
 * Maps the list of preloaded member ids, fetched whole by sp_LST_GetPreloadedMemberIds with an
 * empty parameter list and saved through sp_LST_ModifyPreloadedMemberId. Through IComboBoxIntDto
 * and ISystemListRecordDto it serves as a combo box item and a system list record, with its value
 * and display properties passing through to PreloadedId and DisplayId. Active and Used are
 * string-typed columns shown as check boxes.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureGetMultiple("sp_LST_GetPreloadedMemberIds", new string[] { })]
    [StoredProcedureUpdate("sp_LST_ModifyPreloadedMemberId")]
    public class PreloadedMemberIdDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
    {
        #region Members

        private int _preloadedId;
        private string _displayId;
        private bool _isActive;
        private bool _isUsed;

        #endregion

        #region Properties

        [DbColumn("id", null, "PreloadedId", IsKey = true)]
        [Browsable(false)]
        public int PreloadedId
        {
            get { return _preloadedId; }
            set { SetValue(ref _preloadedId, value); }
        }

        // The text id shown to users comes from column member_id and is capped at 25 characters by
        // MaxLength, while the numeric id column is the key.
        [DbColumn("member_id", null, "DisplayId")]
        [MaxLength(25)]
        [GridColumnWidthAuto]
        [DisplayName("Member ID")]
        public string DisplayId
        {
            get { return _displayId; }
            set { SetValue(ref _displayId, value); }
        }

        // Declared with a string database type even though the property is bool, and shown with
        // the CheckBox_YN display type; IsUsed below follows the same pattern.
        [DbColumn("active_ind", null, "IsActive", DbType = typeof(string))]
        [DisplayName("Active")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBox_YN)]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value); }
        }

        [DbColumn("used_ind", null, "IsUsed", DbType = typeof(string))]
        [DisplayName("Used")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBox_YN)]
        public bool IsUsed
        {
            get { return _isUsed; }
            set { SetValue(ref _isUsed, value); }
        }

        /// <summary>
        /// ISystemListRecordDto Property Implementations
        /// </summary>
        public string DisplayValueProperty { get { return DisplayId; } set { DisplayId = value; } }
        // Both pass-through properties write to the underlying property, so setting
        // DataValueProperty changes the key. IsDefaultProperty is a plain auto-property with no
        // column and no SetValue.
        public int DataValueProperty { get { return PreloadedId; } set { PreloadedId = value; } }
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}

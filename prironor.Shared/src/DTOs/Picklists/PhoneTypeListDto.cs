/*
 * Holds one phone type row: id key, required name and three separate default flags for home, work
 * and other. Each flag is a bool mapped to its own indicator column with a string DbType. The
 * fetch and modify stored procedures are named on the class. For ISystemListRecordDto, the name
 * and id are the display text and value. IsDefaultProperty is a plain auto-property linked to none
 * of the three flags.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetPhoneTypes")]
    [StoredProcedureUpdate("sp_LST_ModifyPhoneType")]
    public class PhoneTypeListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _phoneTypeId;
        private string _phoneTypeName;
        private bool _isDefaultHome;
        private bool _isDefaultWork;
        private bool _isDefaultOther;

        #endregion

        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(PhoneTypeId))]
        public int PhoneTypeId
        {
            get { return _phoneTypeId; }
            set { SetValue(ref _phoneTypeId, value, nameof(PhoneTypeId)); }
        }


        /// <summary>
        /// Mapped to the description column although the property is named PhoneTypeName; it is
        /// required, capped at 50 characters and ranked 1 in the grid sort.
        /// </summary>
        [DbColumn("description", PropertyName = nameof(PhoneTypeName))]
        [DisplayName("Name")]
        [RequiredProperty("Phone Type", false)]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [MaxLength(50)]
        [GridColumnWidthAuto]
        public string PhoneTypeName
        {
            get { return _phoneTypeName; }
            set { SetValue(ref _phoneTypeName, value, nameof(PhoneTypeName)); }
        }


        /// <summary>
        /// This is the first of three independent default flags. Each is shown as a checkbox no
        /// wider than 90. Setting one leaves the others unchanged, and nothing in this class limits
        /// how many flags or rows are true.
        /// </summary>
        [DbColumn("default_hm_ind", DbType = typeof(string), PropertyName = nameof(IsDefaultHome))]
        [DisplayName("Default (Home)")]
        [GridColumnWidthMax(90)]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefaultHome
        {
            get { return _isDefaultHome; }
            set { SetValue(ref _isDefaultHome, value, nameof(IsDefaultHome)); }
        }


        [DbColumn("default_wk_ind", DbType = typeof(string), PropertyName = nameof(IsDefaultWork))]
        [DisplayName("Default (Work)")]
        [GridColumnWidthMax(90)]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefaultWork
        {
            get { return _isDefaultWork; }
            set { SetValue(ref _isDefaultWork, value, nameof(IsDefaultWork)); }
        }


        [DbColumn("default_oth_ind", DbType = typeof(string), PropertyName = nameof(IsDefaultOther))]
        [DisplayName("Default (Other)")]
        [GridColumnWidthMax(90)]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefaultOther
        {
            get { return _isDefaultOther; }
            set { SetValue(ref _isDefaultOther, value, nameof(IsDefaultOther)); }
        }

        #endregion

        #region ISystemListRecordDto

        public string DisplayValueProperty
        {
            get { return PhoneTypeName; }
            set { PhoneTypeName = value; }
        }

        public int DataValueProperty
        {
            get { return PhoneTypeId; }
            set { PhoneTypeId = value; }
        }

        /// <summary>
        /// Unmapped auto-property tied to none of the three default flags, so it reads false unless
        /// set directly.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}

/*
 * Holds one security group row, read by sp_LST_GetSecurityGroups and written back by
 * sp_LST_ModifySecurityGroup, in a collection marked not cachable. Mapped properties go through
 * SetValue. The name is required, limited to 25 characters and sorts the grid first, while the
 * update date and system flag are hidden from the grid. The combo-box members forward to the name
 * and id, and the default flag mirrors the system-group flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetSecurityGroups")]
    [StoredProcedureUpdate("sp_LST_ModifySecurityGroup")]
    [CachableCollection(false)]
    public class SecurityGroupDto : DtoBase, ISystemListRecordDto
    {
        private int _securityGroupId;
        [DbColumn("id", IsKey = true)]
        public int SecurityGroupId
        {
            get { return _securityGroupId; }
            set { SetValue(ref _securityGroupId, value); }
        }

        private string _groupName;
        [DbColumn("group_name")]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthMax(140)]
        [RequiredProperty("Name")]
        [MaxLength(25)]
        public string GroupName
        {
            get { return _groupName; }
            set { SetValue(ref _groupName, value); }
        }

        private string _description;
        [DbColumn("description")]
        [DisplayName("Description")]
        [GridColumnWidthAuto]
        [MaxLength(100)]
        public string Description
        {
            get { return _description; }
            set { SetValue(ref _description, value); }
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { SetValue(ref _updatedDate, value); }
        }

        /// <summary>
        /// Mapped from system_ind with a string database type; it also drives IsDefaultProperty
        /// below.
        /// </summary>
        private bool _isSystemGroup;
        [DbColumn("system_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSystemGroup
        {
            get { return _isSystemGroup; }
            set { SetValue(ref _isSystemGroup, value); }
        }

        /// <summary>
        /// Unlike the other data here, it has no DbColumn attribute and is not set through
        /// SetValue.
        /// </summary>
        public int? CopiedFromGroupId { get; set; }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return GroupName; } set { GroupName = value; } }
        public int DataValueProperty { get { return SecurityGroupId; } set { SecurityGroupId = value; } }
        /// <summary>
        /// Read-only in effect: the getter returns IsSystemGroup and the setter discards the value,
        /// so a combo box cannot change which group counts as default.
        /// </summary>
        public bool IsDefaultProperty { get { return IsSystemGroup; } set { } }

        #endregion

    }
}

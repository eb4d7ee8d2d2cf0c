/*
 * Holds one security group area row from sp_LST_GetSecurityGroupAreas: the id, description, update
 * date and active flag, each mapped by DbColumn and stored through SetValue. The collection is
 * marked not cachable. The combo-box members pass through to the id and description, so setting
 * them changes those mapped properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetSecurityGroupAreas")]
    [CachableCollection(false)]
    public class SecurityGroupAreaDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
    {
        private int _securityGroupAreaId;
        [DbColumn("id", IsKey = true)]
        public int SecurityGroupAreaId
        {
            get { return _securityGroupAreaId; }
            set { SetValue(ref _securityGroupAreaId, value); }
        }

        private string _description;
        [DbColumn("description")]
        [DisplayName("Description")]
        [MaxLength(50)]
        public string Description
        {
            get { return _description; }
            set { SetValue(ref _description, value); }
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false), but still mapped from updated_date.
        /// </summary>
        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { SetValue(ref _updatedDate, value); }
        }

        /// <summary>
        /// The active_ind column is declared with a string database type, although the property is
        /// a bool.
        /// </summary>
        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return Description; } set { Description = value; } }
        public int DataValueProperty { get { return SecurityGroupAreaId; } set { SecurityGroupAreaId = value; } }
        /// <summary>
        /// Not backed by any column; it keeps whatever the caller sets.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}

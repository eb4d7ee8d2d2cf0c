/*
 * Holds one occupation row: id key, required name and a default flag. The fetch and modify stored
 * procedures are named on the class, which carries no CachableCollection attribute. Each
 * property's DbColumn names its column. The three ISystemListRecordDto members forward to
 * OccupationName, OccupationId and IsDefault.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetOccupations")]
    [StoredProcedureUpdate("sp_LST_ModifyOccupation")]
    public class OccupationListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _occupationId;
        private string _occupationName;
        private bool _isDefault;

        #endregion

        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(OccupationId))]
        public int OccupationId
        {
            get { return _occupationId; }
            set { SetValue(ref _occupationId, value, nameof(OccupationId)); }
        }


        /// <summary>
        /// Required, capped at 50 characters and ranked 1 in GridColumnSort with sortAscending
        /// false.
        /// </summary>
        [DbColumn("occupation_name", PropertyName = nameof(OccupationName))]
        [DisplayName("Name")]
        [RequiredProperty("Occupation Name", false)]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [MaxLength(50)]
        [GridColumnWidthAuto]
        public string OccupationName
        {
            get { return _occupationName; }
            set { SetValue(ref _occupationName, value, nameof(OccupationName)); }
        }


        /// <summary>
        /// A bool property mapped with a string DbType and shown as a checkbox.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string), PropertyName = nameof(IsDefault))]
        [DisplayName("Default")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefault
        { 
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value, nameof(IsDefault)); }
        }

        #endregion

        #region ISystemListRecordDto

        public string DisplayValueProperty
        {
            get { return OccupationName; }
            set { OccupationName = value; }
        }

        public int DataValueProperty
        {
            get { return OccupationId; }
            set { OccupationId = value; }
        }

        /// <summary>
        /// Forwards to IsDefault, so the interface flag and the default_ind column are the same
        /// value.
        /// </summary>
        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        #endregion
    }
}

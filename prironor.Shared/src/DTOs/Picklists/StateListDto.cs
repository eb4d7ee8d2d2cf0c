/*
 * Represents a state or province row from sp_LST_GetStates, saved through sp_LST_ModifyState, with
 * a name, an abbreviation and a default flag. It is presented as a list record with the name as
 * text and the id as value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A state or province with its abbreviation. Not cached, because states are edited through
    /// sp_LST_ModifyState.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetStates")]
    [StoredProcedureUpdate("sp_LST_ModifyState")]
    [CachableCollection(false)]
    public class StateListDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _stateId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value);
        }

        private string _stateName;
        /// <summary>
        /// Required with the label "State Name" and limited to 30 characters. StateAbbr below
        /// carries no RequiredProperty and is limited to 5.
        /// </summary>
        [DbColumn("state_name")]
        [RequiredProperty("State Name")]
        [DisplayName("Name")]
        [MaxLength(30)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string StateName
        {
            get => _stateName;
            set => SetValue(ref _stateName, value);
        }

        private string _stateAbbr;
        [DbColumn("state_abbr")]
        [DisplayName("Abbr")]
        [MaxLength(5)]
        [GridColumnWidthMax(60)]
        public string StateAbbr
        {
            get => _stateAbbr;
            set => SetValue(ref _stateAbbr, value);
        }

        private bool _isDefault;
        /// <summary>
        /// Declared with DbType string although the property is a bool, and tagged for a read-only
        /// check box column.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => StateName;
            set => StateName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            // The list value is the id, so picking a state yields StateId, not StateAbbr.
            get => StateId;
            set => StateId = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}

/*
 * Holds one row of the state-name list, read by a get procedure that takes no parameters. StateId
 * is the key column and StateName is the text. The combobox members of ISystemListRecordDto read
 * and write through these two, so a list control needs no knowledge of the state columns.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// States by name, for the drop-down of the state criteria.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetStateNames")]
    public class StateNameListDto : DtoBase, ISystemListRecordDto
    {
        private int _stateId;
        [DbColumn("id", IsKey = true)]
        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value, nameof(StateId));
        }

        private string _stateName;
        [DbColumn("state_name")]
        public string StateName
        {
            get => _stateName;
            set => SetValue(ref _stateName, value, nameof(StateName));
        }

        #region Combobox
        /// <summary>
        /// Display and data values are aliases, so setting either one still stores through SetValue
        /// of StateName or StateId.
        /// </summary>
        public string DisplayValueProperty { get => StateName; set => StateName = value; }
        public int DataValueProperty { get => StateId; set => StateId = value; }
        /// <summary>
        /// This has no column and does not go through SetValue, so it stays false unless code sets
        /// it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}

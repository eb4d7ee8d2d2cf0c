/*
 * Supplies compounding periods from sp_LST_GetCompoundingPeriods as a cachable list and exposes
 * them through ISystemListRecordDto. No update procedure is named, so the rows are only read here.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// How often status interest compounds (for example monthly or yearly).
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetCompoundingPeriods")]
    [CachableCollection(true)]
    public class CompoundingPeriodDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _compoundingPeriodId;
        [DbColumn("id", IsKey = true)]
        public int CompoundingPeriodId
        {
            get => _compoundingPeriodId;
            set => SetValue(ref _compoundingPeriodId, value);
        }

        private string _periodName;
        [DbColumn("period_name")]
        public string PeriodName
        {
            get => _periodName;
            set => SetValue(ref _periodName, value);
        }

        private bool _isDefault;
        /// <summary>
        /// Declared with DbType string although the property is a bool.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        /// <summary>
        /// Unlike the other list records in this document, these alias members carry no
        /// Browsable(false), so property grids list them beside the real properties.
        /// </summary>
        public string DisplayValueProperty
        {
            get => PeriodName;
            set => PeriodName = value;
        }

        public int DataValueProperty
        {
            get => CompoundingPeriodId;
            set => CompoundingPeriodId = value;
        }

        /// <summary>
        /// Writing IsDefaultProperty sets IsDefault, so both always read the same value.
        /// </summary>
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}

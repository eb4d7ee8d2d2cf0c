using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// One filter of the security rule grid, filled in code from SecurityGroupFilter.Filter; area
    /// filters appear only for active areas.
    /// </summary>
    public class SecurityGroupFilterDto : DtoBase
    {
        #region Properties

        private SecurityGroupFilter.Filter _filterEnum;
        /// <summary>
        /// The filter this entry applies.
        /// </summary>
        public SecurityGroupFilter.Filter FilterEnum
        {
            get => _filterEnum;
            set => SetValue(ref _filterEnum, value);
        }

        private string _filterName;
        /// <summary>
        /// Text shown in the filter choice.
        /// </summary>
        public string FilterName
        {
            get => _filterName;
            set => SetValue(ref _filterName, value);
        }

        #endregion Properties
    }
}

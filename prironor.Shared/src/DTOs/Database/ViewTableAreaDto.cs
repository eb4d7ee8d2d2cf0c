/*
 * Pairs each database view name with an area name, as a list read by sp_SYS_GetViewTableGrouping,
 * which is named here with no parameters.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{

    [StoredProcedureGetMultiple("sp_SYS_GetViewTableGrouping")]
    public class ViewTableAreaDto : DtoBase
    {
        #region Backing Fields

        private string _viewName;

        private string _areaName;

        #endregion
        #region Public Properties

        /// <summary>
        /// Both columns map under the same names as their properties.
        /// </summary>
        [DbColumn("ViewName", null, nameof(ViewName))]
        public string ViewName
        {
            get => _viewName;
            set => SetValue(ref _viewName, value);
        }

        [DbColumn("AreaName", null, nameof(AreaName))]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value);
        }

        #endregion
    }
}

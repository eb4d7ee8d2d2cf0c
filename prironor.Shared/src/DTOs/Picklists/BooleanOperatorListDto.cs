/*
 * Pairs an operator's name with its value, both strings, as a cached picklist entry. It has no
 * DbColumn mappings or stored procedure attributes, and it implements no combo box or system list
 * interface.
 */
using prironor.Shared.Attributes;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class BooleanOperatorListDto : DtoBase
    {
        #region fields
        private string _operatorName;
        private string _operatorValue;
        #endregion

        #region props

        /// <summary>
        /// Both setters pass the backing field to the base SetValue, like the mapped picklists.
        /// </summary>
        public string OperatorName
        {
            get => _operatorName;
            set => SetValue(ref _operatorName, value);
        }

        public string OperatorValue
        {
            get => _operatorValue;
            set => SetValue(ref _operatorValue, value);
        }

        #endregion

        #region interfaceprops
        #endregion

        #region methods
        #endregion
    }
}

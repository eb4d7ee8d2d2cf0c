/*
 * Supplies a cached picklist entry keyed by a string rather than an int, through the string combo
 * box interface. Its values are plain auto-properties that bypass SetValue, and it has no column
 * or procedure mappings.
 */
using prironor.Shared.Attributes;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class CheckboxOption2StateListDto : DtoBase, IComboBoxStringDto
    {
        #region props
        public string DataValue { get; set; }
        public string DisplayName { get; set; }
        #endregion

        #region interfaceprops
        public string DataValueProperty { get => DataValue; set => DataValue = value; }
        public string DisplayValueProperty { get => DisplayName; set => DisplayName = value; }
        /// <summary>
        /// This flag has its own storage and is not tied to any other property.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion

    }
}

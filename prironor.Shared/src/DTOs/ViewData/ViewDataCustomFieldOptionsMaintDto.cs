/*
 * Gathers a custom field's definition, data type and criteria type, together with the bindable
 * list of its options, for an options maintenance view. All four are read-only references set by
 * the constructor, though the option list can still be edited through its BindingList.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Picklists;

    public class ViewDataCustomFieldOptionsMaintDto : ViewDataDto
    {
        public ViewDataCustomFieldOptionsMaintDto(CustomFieldDefinitionDto definitionDto, CustomFieldDataTypeDto dataTypeDto
            , CustomFieldCriteriaTypeDto criteriaTypeDto, BindingList<CustomFieldOptionListDto> optionList)
        {
            this.DefinitionDto = definitionDto;
            this.OptionList = optionList;
            this.DataTypeDto = dataTypeDto;
            this.CriteriaTypeDto = criteriaTypeDto;
        }

        #region Properties
        public BindingList<CustomFieldOptionListDto> OptionList { get; }
        public CustomFieldDefinitionDto DefinitionDto { get; }
        public CustomFieldDataTypeDto DataTypeDto { get; }
        public CustomFieldCriteriaTypeDto CriteriaTypeDto { get; }
        #endregion Properties
    }
}

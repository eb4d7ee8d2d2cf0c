/*
 * Combo-box DTO that adds a read-only text shown in the dropdown.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IComboBoxExtDto : IComboBoxDto
    {
        string DropdownValueProperty { get; }
    }
}

/*
 * Combo-box DTO whose underlying data value is an int.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IComboBoxIntDto : IComboBoxDto
    {
        int DataValueProperty { get; set; }
    }
}

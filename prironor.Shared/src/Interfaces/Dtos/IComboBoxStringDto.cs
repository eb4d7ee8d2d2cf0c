/*
 * Combo-box DTO whose underlying data value is a string.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IComboBoxStringDto : IComboBoxDto
    {
        string DataValueProperty { get; set; }
    }
}

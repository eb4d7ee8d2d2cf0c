/*
 * Base DTO for combo-box items, with display text and a default-item flag.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IComboBoxDto : IDto
    {
        string DisplayValueProperty { get; set; }
        bool IsDefaultProperty { get; set; }
    }
}

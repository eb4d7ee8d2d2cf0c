/*
 * Int-valued combo-box item with a settable selected flag, for multi-select lists.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IMultiSelectDto : IComboBoxIntDto
    {
        bool IsSelected { get; set; }
    }
}

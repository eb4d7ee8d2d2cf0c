/*
 * A view that is also a view-model parent and can be closed.
 */
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtView : IMtViewModelParent
    {
        void Close();
    }
}

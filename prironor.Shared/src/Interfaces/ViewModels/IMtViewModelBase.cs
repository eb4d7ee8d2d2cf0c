using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    /// <summary>
    /// Interface that must be implemented so that the main Form MVVM functions work.
    /// </summary>
    public interface IMtViewModelBase
    {
        /// <summary>
        /// Both overloads let callers pass startup arguments only when a view model needs them.
        /// </summary>
        IResult Initialize(IMtViewModelParent parent);
        IResult Initialize(IMtViewModelParent parent, params object[] args);
    }
}

using prironor.Enum;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Coordinates filtering the main workspace grid list with the selected records from the related grid,
    /// given a token message received from the Mvvm message bus.
    /// </summary>
    public interface IWorkspaceTokenMessageListenerService
    {
        /// <summary>
        /// Register the message service with the desired workspace to ensure the message handler
        /// fires only against the correct targeted workspace.
        /// </summary>
        void Initialize(WorkspaceTypeEnum workspaceType, IMtUserControl workspaceUserControl, IMtGrid mainGrid, IWorkspaceListViewModel sourceVm, MessageToken msgToken);
    }
}

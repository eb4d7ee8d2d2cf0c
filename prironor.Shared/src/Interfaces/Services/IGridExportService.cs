using prironor.Enum;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that exports workspace grid data from the provided workspace grid
    /// </summary>
    public interface IGridExportService
    {
        /// <summary>
        /// Initialized to provide the service with context and any actions that need to be called when processing is done so that the parent workspace knows what is happening.
        /// </summary>
        void Initialize(WorkspaceTypeEnum workspaceType, string listName, System.Action<bool, string> exportCompletedAction, System.Action<int, string> exportProgressUpdateAction);

        /// <summary>
        /// Export a workspace list based on the provided export settings.
        /// </summary>
        void ExportWorkspace(IMtGrid grid, ViewDto view, ExportGridDto exportSettings);
    }
}

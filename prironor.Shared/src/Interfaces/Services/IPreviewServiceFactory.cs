using prironor.Enum;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Provides services that create preview data for any preview posititon in a specific workspace type.
    /// </summary>
    public interface IPreviewServiceFactory
    {
        /// <summary>
        /// Gets a preview service instance configured for the desired workspace type
        /// </summary>
        IPreviewService GetPreviewService(WorkspaceTypeEnum workspaceType);
    }
}

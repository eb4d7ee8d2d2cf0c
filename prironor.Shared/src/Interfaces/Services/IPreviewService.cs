using System.ComponentModel;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Provides services to create preview data for any preview posititon.
    /// Coordinates the retrieval and updating of data in the preview user controls for passed workspace types.
    /// </summary>
    public interface IPreviewService
    {
        /// <summary>
        /// These flags tell whether each of the three preview panes given to Initialize is active.
        /// </summary>
        bool IsLeftPreviewActive { get; }
        
        bool IsCenterPreviewActive { get; }
        
        bool IsRightPreviewActive { get; }

        /// <summary>
        /// True when at least one of the left, center or right previews is active.
        /// </summary>
        bool IsAnyPreviewActive { get; }

        /// <summary>
        /// The workspace type this service instance was created for by IPreviewServiceFactory.
        /// </summary>
        WorkspaceTypeEnum WorkspaceType { get; }

        /// <summary>
        /// Initialize the service with the preview user controls used for the workspace type
        /// </summary>
        void Initialize(IPreviewUserControl leftPreviewUserControl, IPreviewUserControl centerPreviewUserControl, IPreviewUserControl rightPreviewUserControl);

        /// <summary>
        /// Queries the database for preview record info for the workspace type indicated and returns the data.
        /// (Does not display record info in the preview pane)
        /// </summary>
        Task<BindingList<IPreviewItemDto>> GetPreviewDataAsync(int recordId, PreviewPosition position);
        
    }
}

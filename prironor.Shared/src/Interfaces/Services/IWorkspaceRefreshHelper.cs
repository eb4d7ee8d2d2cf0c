using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service to coordinate refreshing a single workspace record from the workspace list
    /// </summary>
    public interface IWorkspaceRefreshHelper
    {
        /// <summary>
        /// The single record to refresh, as given to Initialize.
        /// </summary>
        WorkspaceListDto WorkspaceRecord { get; }

        /// <summary>
        /// The list that holds WorkspaceRecord and receives the refreshed data.
        /// </summary>
        BindingList<WorkspaceListDto> WorkspaceList { get; }

        /// <summary>
        /// The workspace type the refresh runs for; it picks which query is used.
        /// </summary>
        WorkspaceTypeEnum WorkspaceType { get; }

        /// <summary>
        /// Initialize the service with data required before a refresh can take place
        /// </summary>
        void Initialize(WorkspaceListDto workspaceRecord, BindingList<WorkspaceListDto> workspaceList, WorkspaceTypeEnum workspaceType);

        /// <summary>
        /// Call this after the service is initialized to start the data refresh process for a single record.
        /// </summary>
        /// <returns>Returns true when wrapper IResult is successful and a record is returned successfully.</returns>
        bool RefreshWorkspaceRecord();

        /// <summary>
        /// Create the UserCriteriaPkRefreshDto object populated using the service
        /// </summary>
        /// <returns>UserCriteriaPkRefreshDto, or null if exception is thrown</returns>
        UserCriteriaPkRefreshDto CreateCriteriaRefreshDto();
    }
}

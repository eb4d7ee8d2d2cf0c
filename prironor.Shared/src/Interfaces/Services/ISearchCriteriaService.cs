using prironor.Enum;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using System.ComponentModel;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Creates and exchanges criteria between active searches and SQL queries
    /// </summary>
    public interface ISearchCriteriaService
    {
        /// <summary>
        /// Uses the current date/time values to generate a globally unique string to
        /// store criteria in cached query tables
        /// </summary>
        string GenerateCriteriaKey();

        /// <summary>
        /// Transfer query criteria from UI user controls to the database for running later
        /// </summary>
        IResult StageQuery(BindingList<UserCriteriaDto> criteriaCollection, string criteriaKey);

        /// <summary>
        /// Transfer saved query criteria from the database pick lists to the cache table for running later.
        /// </summary>
        IResult StageDefaultSavedQuery(WorkspaceTypeEnum workspaceType);

        /// <summary>
        /// Get the right null key value for every query including cached and saved query string keys
        /// </summary>
        string GetNullCriteriaKeyForWorkspace(WorkspaceTypeEnum workspaceType);

        /// <summary>
        /// Transfer saved query criteria from the database saved query lists to the cache table for running later.
        /// </summary>
        IResult StageSpecificSavedQuery(int queryId, WorkspaceTypeEnum workspaceType);
    }
}

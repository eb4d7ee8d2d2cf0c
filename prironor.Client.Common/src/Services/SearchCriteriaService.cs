/*
 * Stages search criteria for workspace lists and returns the key that identifies them, wrapped in
 * an Ok result or returned as the first error. StageQuery clears the current user's staged rows
 * and then saves the rows it was given, with their boolean operators set so that only the last row
 * has none. The two saved-query methods run StageSavedQueryCommand under a newly generated key.
 * When a workspace has no default saved query, a fixed key for that workspace is returned instead
 * and nothing is staged.
 */
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Client.Common.Helpers;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Linq;
using System;

namespace prironor.Client.Common.Services
{
    [Export(typeof(ISearchCriteriaService))]
    public class SearchCriteriaService : MtServiceBase, ISearchCriteriaService
    {
        /// <summary>
        /// Combined with the workspace type's number, as in "DefaultWorkspaceList:3" for type value
        /// 3.
        /// </summary>
        private const string NullCriteriaKeyPrefix = "DefaultWorkspaceList";

        [ImportingConstructor]
        public SearchCriteriaService(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }
        private IDataService DataSvc { get; }


        public string GenerateCriteriaKey()
        {
            return CriteriaKeyHelper.GenerateCriteriaKey();
        }

        /// <summary>
        /// Returns the criteriaKey it was given without change; the rows are saved with whatever
        /// key they already carry. A null or empty collection only clears the staging rows.
        /// </summary>
        public IResult StageQuery(BindingList<UserCriteriaDto> criteriaCollection, string criteriaKey)
        {
            //delete existing criteria in staging table
            try
            {
                DataSvc.Command(new DeleteUserCriteria(DataSvc.CurrentUserId));
            }
            catch (Exception ex)
            { 
                // A failed delete comes back as a DbError result, not as an exception, and nothing
                // is saved.
                return new DbError(ex);
            }

            if (criteriaCollection != null && criteriaCollection.Any())
            {
                //we have some criteria, so save to staging table
                //  and set boolean operator flags
                //set all but last boolean to SqlAnd
                var last = criteriaCollection.OrderBy(p => p.Sequence).LastOrDefault();
                if (last != null)
                    last.BooleanOperator = null;

                foreach (var criteria in criteriaCollection.Where(p => p != null))
                {
                    // Operators that are already set are kept. For example, rows 1 to 3 with
                    // operators null, "Or" and "And" end up as "And", "Or" and null.
                    if (criteria != last && string.IsNullOrEmpty(criteria.BooleanOperator))
                    {
                        criteria.BooleanOperator = "And";
                    }

                    var result1 = DataSvc.Update(criteria);
                    if (result1.IsError)
                    {
                        // Stops at the first failed save. Rows saved before it stay in the staging
                        // table.
                        return result1;
                    }
                }
            }

            return new Ok(criteriaKey);
        }

        public IResult StageSpecificSavedQuery(int queryId, WorkspaceTypeEnum workspaceType)
        {
            var stagedCriteriaKey = GenerateCriteriaKey();
            var result = DataSvc.Command(new StageSavedQueryCommand(stagedCriteriaKey, queryId, workspaceType));
            if (result.IsError)
            {
                return result;
            }
            return new Ok(stagedCriteriaKey);
        }

        public IResult StageDefaultSavedQuery(WorkspaceTypeEnum workspaceType)
        {
            // Looks up the default saved query using the workspace type's number as the id.
            var defaultSavedQuery = DataSvc.Get<SavedQueryDto>((int)workspaceType);
            // A missing query or a QueryId of 0 means there is no default. The fixed per-workspace
            // key is then returned as success, and no command runs.
            if (defaultSavedQuery == null || defaultSavedQuery.QueryId == 0)
            {
                var nullCriteriaKey = GetNullCriteriaKeyForWorkspace(workspaceType);
                return new Ok(nullCriteriaKey);
            }

            var stagedCriteriaKey = GenerateCriteriaKey();
            var result = DataSvc.Command(new StageSavedQueryCommand(stagedCriteriaKey, defaultSavedQuery.QueryId, workspaceType));
            if (result.IsError)
            {
                return result;
            }
            return new Ok(stagedCriteriaKey);
        }

        public string GetNullCriteriaKeyForWorkspace(WorkspaceTypeEnum workspaceType)
        {
            return $"{NullCriteriaKeyPrefix}:{(int)workspaceType}";
        }
    }
}

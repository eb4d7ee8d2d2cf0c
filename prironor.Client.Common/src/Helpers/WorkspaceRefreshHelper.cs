/*
 * Refreshes one workspace list row after it is edited. Initialize must be called first with the
 * displayed record, its bound list and the workspace type. RefreshWorkspaceRecord has
 * CreateCriteriaRefreshDto save a one-row criteria entry under a new key holding the record id. It
 * then fetches that row in line view and maps the fresh values onto the existing record object. It
 * puts the record at the top of the list if the list lacks it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using AgileObjects.AgileMapper.Extensions;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Helpers
{
    [Export(typeof(IWorkspaceRefreshHelper))]
    public class WorkspaceRefreshHelper: MtServiceBase, IWorkspaceRefreshHelper
    {
        /// <summary>
        /// MEF builds the exported helper through this constructor, supplying both services.
        /// </summary>
        [ImportingConstructor]
        public WorkspaceRefreshHelper(IExceptionService exceptionSvc, IDataService dataSvc)
        {
            ExceptionSvc = exceptionSvc;
            DataSvc = dataSvc;
        }

        private IExceptionService ExceptionSvc { get; }
        private IDataService DataSvc { get; }

        #region IWorkspaceRefreshHelper

        public WorkspaceListDto WorkspaceRecord { get; private set; }
        public BindingList<WorkspaceListDto> WorkspaceList { get; private set; }
        public WorkspaceTypeEnum WorkspaceType { get; private set; }

        public void Initialize(WorkspaceListDto workspaceRecord, BindingList<WorkspaceListDto> workspaceList,
            WorkspaceTypeEnum workspaceType)
        {
            WorkspaceRecord = workspaceRecord;
            WorkspaceList = workspaceList;
            WorkspaceType = workspaceType;
        }

        /// <summary> Refresh the display for the changed record.
        /// <para>Call this after maint/edit of workspace list item.</para>
        /// </summary>
        public bool RefreshWorkspaceRecord()
        {
            // Guards against use before Initialize; the error is shown and nothing is fetched.
            if (WorkspaceRecord == null)
            {
                ExceptionSvc.HandleErrorResult(new AppError("Unable to refresh workspace record: service not initialized."));
                return false;
            }

            try
            {
                var criteria = CreateCriteriaRefreshDto();
                if (criteria == null)
                {
                    // error is handled an reported in method
                    return false;
                }

                // Fetches by the criteria key just saved, in line-view mode, for the record's view
                // and the current user.
                var refreshedWorkspaceRecord = DataSvc.Get<WorkspaceListDto>((int)WorkspaceType, criteria.CriteriaKey, 
                    WorkspaceRecord.ViewId, (int)DataViewMode.LineView, 0, DataSvc.CurrentUserId);

                // A missing result is only logged, not shown to the user. A Get finding no row
                // gives a blank record not linked to the database (a record never saved has none).
                if (refreshedWorkspaceRecord == null || !refreshedWorkspaceRecord.IsLinkedToDatabase)
                {
                    Log.Error($@"Unable to retrieve updated workspace record for RecordId: {WorkspaceRecord.RecordId} ViewId: {WorkspaceRecord.ViewId}");
                    return false;
                }

                // update the display list with changes
                refreshedWorkspaceRecord.Map().Over(WorkspaceRecord);
                // ...and insert record at top of list
                if (!WorkspaceList.Contains(WorkspaceRecord))
                {
                    // Index 0 puts a newly added record first in the list.
                    WorkspaceList.Insert(0, WorkspaceRecord);
                }
            }
            catch(Exception ex)
            {
                // A thrown exception is reported here and control falls through to return true;
                // only the guard, criteria and fetch checks return false.
                ExceptionSvc.HandleErrorResult(new AppError("Unable to refresh the display of the changed record. You may need to close and reopen the list.", ex));
            }

            return true;
        }


        /// <summary> Create a criteria key for refreshing workspace display.</summary>
        public UserCriteriaPkRefreshDto CreateCriteriaRefreshDto()
        {
            if (WorkspaceRecord == null)
            {
                ExceptionSvc.HandleErrorResult(new AppError("Unable to set criteria: service not initialized."));
                return null;
            }

            // A new key per refresh keeps this criteria row apart from any other saved criteria.
            var criteriaKey = CriteriaKeyHelper.GenerateCriteriaKey();
            var dto = new UserCriteriaPkRefreshDto
            {
                UserSecId = DataSvc.CurrentUserId,
                CriteriaKey = criteriaKey,
                WorkspaceTypeId = (int)WorkspaceType,
                PkDataValue = WorkspaceRecord.RecordId,
                BooleanOperator = null
            };
            // The criteria row must be saved before the Get in RefreshWorkspaceRecord can use its
            // key; on failure the error is reported and null returned.
            var result = DataSvc.Update(dto);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return null;
            }

            return dto;
        }

        #endregion IWorkspaceRefreshHelper
    }
}

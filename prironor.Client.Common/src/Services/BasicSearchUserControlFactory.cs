/*
 * Picks the search user control for a workspace type from the MEF container by contract name, and
 * reloads the current user's last saved search criteria into the open-search data. The data
 * service arrives through the importing constructor. GetLastCriteria uses it and writes its
 * findings back onto the DTO it is given. GetSearchUserControl needs only the workspace type id.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Annotations;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Client.Common.Services
{
    [UsedImplicitly]
    [Export(typeof(IBasicSearchUserControlFactory))]
    public class BasicSearchUserControlFactory : MtServiceBase, IBasicSearchUserControlFactory
    {
        [ImportingConstructor]
        public BasicSearchUserControlFactory(IDataService dataSvc) { DataSvc = dataSvc; }

        private IDataService DataSvc { get; }

        public IWorkspaceSearchUserControl GetSearchUserControl(ViewDataOpenSearchDto viewData)
        {
            IWorkspaceSearchUserControl searchUserControl;

            var workspaceTypeId = viewData.WorkspaceTypeId;
            // Several workspace type ids share one control; for example 1, 102 and 104 all resolve
            // to the membership list control. Any id not listed throws ArgumentException before
            // any lookup is made.
            switch (workspaceTypeId)
            {
                case 1:
                case 102:
                case 104:
                    searchUserControl = MefService.GetExportedValue<IWorkspaceSearchUserControl>("MembershipListSearchBasicUserControl");
                    break;
                case 2:
                case 103:
                case 105:
                    searchUserControl = MefService.GetExportedValue<IWorkspaceSearchUserControl>("GroupListSearchBasicUserControl");
                    break;
                case 3:
                case 106:
                    searchUserControl = MefService.GetExportedValue<IWorkspaceSearchUserControl>("ActivityListSearchBasicUserControl");
                    break;
                case 107:
                    searchUserControl = MefService.GetExportedValue<IWorkspaceSearchUserControl>("PostingsSearchBasicUserControl");
                    break;
                default:
                    throw new ArgumentException(string.Format("SearchUserControlFactory: unknown workspace type {0}.", workspaceTypeId));
            }

            // A lookup that yields no control is reported as ApplicationException rather than
            // returned as null.
            if (searchUserControl == null)
            {
                throw new ApplicationException("Search control could not be created.");
            }

            return searchUserControl;
        }

        public int GetLastCriteria(ViewDataOpenSearchDto searchDto)
        {
            Log.Debug(string.Format("Reloading search - User: {0} Workspace: {1} Report: {2} Document: {3}", DataSvc.CurrentUserId, searchDto.WorkspaceTypeId, searchDto.ReportId, searchDto.DocumentId));
            // Cleared first so that, when nothing is saved, no list from an earlier call stays on
            // the DTO; LastCriteriaType is left as it was in that case.
            searchDto.LastCriteriaList = null;

            //get the criteria, if any
            int previousQueryType = 0;
            // The saved criteria are keyed by user, workspace type, report and document, passed in
            // that order.
            var lastCriteria = DataSvc.GetCollection<LastCriteriaDto>(new object[]
            {
                DataSvc.CurrentUserId, searchDto.WorkspaceTypeId, searchDto.ReportId, searchDto.DocumentId
            });
            if (lastCriteria.Any())
            {
                Log.Debug("Found last search.");
                //set the criteria type to the first saved one - we will search on these criteria unless told otherwise
                previousQueryType = lastCriteria.First().QueryTypeId;
                searchDto.LastCriteriaList = lastCriteria;
                searchDto.LastCriteriaType = previousQueryType;
            }
            else
            {
                Log.Debug("No previous search found.");
            }

            // Returns 0 when no criteria were found; otherwise it returns the query type of the
            // first saved row.
            return previousQueryType;
        }
    }
}

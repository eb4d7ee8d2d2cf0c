using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.DTOs.Workspaces;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.ViewModels
{
    /// <summary>
    /// View model for a workspace record list and its actions.
    /// </summary>
    public interface IWorkspaceListViewModel : IMtViewModelBase
    {
        int CurrentRecordId { get; }
        /// <summary>
        /// The criteria key is set through SetCriteriaKey and read back here.
        /// </summary>
        string CurrentCriteriaKey { get; }

        #region properties

        ViewDto ActiveView { get; }
        string ActiveViewName { get; }
        BindingList<WorkspaceListDto> MainListData { get; set; }
        WorkspaceListDto SelectedRecord { get; set; }
        
        List<WorkspaceListDto> SelectedRecords { get; }

        #endregion properties

        string GridTotalsText { get; set; }

        /// <summary>
        /// Returns a count from the delete; callers can use it for follow-up messages or a refresh.
        /// </summary>
        int DeleteSelectedRecords();
        void CopySelectedRecord();
        void AddRecord();
        void EditSelectedRecord();
        void SendEmail();
        /// <summary>
        /// The rows an e-mail list is built from: the selected records, or whom their e-mail goes to.
        /// </summary>
        List<WorkspaceListDto> GetEmailListRecords();
        void OpenWebsite();

        /// <summary>
        /// Populate all available data for the workspace.
        /// </summary>
        void LoadContent(ViewDto view, bool reloadView = true);
        void SetCriteriaKey(string criteriaKey);

        /// <summary>
        /// Receives the selected rows of the Telerik grid directly.
        /// </summary>
        void OnListSelectionChanged(GridViewSelectedRowsCollection selectedRows);
        void SetViewQuery(int queryId);
    }
}

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Groups.Services
{
    /// <summary>
    /// Exported under the contract name "GroupListView", so the group workspace list imports it by
    /// that name. It answers the group ribbon's own requests that no workspace token carries.
    /// </summary>
    [Export("GroupListView", typeof(IMessageListenerService))]
    public class GroupListMessageListenerService : MtServiceBase, IMessageListenerService
    {
        private readonly IViewService _viewSvc;
        private Form _parentForm;
        private IMtGrid _mainGrid;

        [ImportingConstructor]
        public GroupListMessageListenerService(IViewService viewSvc)
        {
            _viewSvc = viewSvc;
        }

        /// <summary>
        /// Must run before any message arrives, because the handlers use the grid and parent form
        /// set here.
        /// </summary>
        public void Initialize(Form workspaceList, IMtGrid mainGrid)
        {
            _mainGrid = mainGrid;
            _parentForm = workspaceList;
            Messenger.Default.Register<ActionBulkPostGroupDuesMessage>(this, ProcessActionBulkPostGroupDuesMessage);
        }

        /// <summary>
        /// Opens the bulk postings dialog for the groups selected in the list.
        /// </summary>
        private void ProcessActionBulkPostGroupDuesMessage(ActionBulkPostGroupDuesMessage msg)
        {
            var groups = new List<WorkspaceListDto>();
            groups.AddRange(_mainGrid.GetSelectedDtos<WorkspaceListDto>());

            _viewSvc.OpenDialogWithParm("GroupMassDuesView", new ViewDataTDto<List<WorkspaceListDto>>(groups), _parentForm);
        }
    }
}

using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;

namespace prironor.Client.Activities.Services
{
    /// <summary>
    /// Exported under the contract name "ActivityListView", so the activity workspace list imports
    /// it by that name. It answers the Activities tab's own requests for the selected activity.
    /// </summary>
    [Export("ActivityListView", typeof(IMessageListenerService))]
    public class ActivityListMessageListenerService : MtServiceBase, IMessageListenerService
    {
        private readonly IViewService _viewSvc;
        private Form _parentForm;
        private IMtGrid _mainGrid;

        [ImportingConstructor]
        public ActivityListMessageListenerService(IViewService viewSvc)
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
            // The Activities tab sends its buttons under the activity workspace's token.
            Messenger.Default.Register<ActionOpenCurrentAttendanceMessage>(this, MessageToken.MainToken, ProcessActionOpenCurrentAttendanceMessage);
        }

        /// <summary>
        /// Shows who is checked in to the selected activity.
        /// </summary>
        private void ProcessActionOpenCurrentAttendanceMessage(ActionOpenCurrentAttendanceMessage msg)
        {
            // The selected row, which need not be the current one (a Ctrl+click moves the current
            // row without selecting it).
            var selected = _mainGrid.GetSelectedDtos<WorkspaceListDto>();
            if (selected.Count != 1)
            {
                Messenger.Default.Send(new NotificationNothingSelected("activity"));
                return;
            }

            _viewSvc.OpenDialogWithParm(ExportKeys.FrontDeskActivitySummaryView, new ViewDataTDto<int>(selected[0].RecordId), _parentForm);
        }
    }
}

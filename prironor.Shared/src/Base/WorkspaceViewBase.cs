using System;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Messages;

namespace prironor.Shared.Base
{
    /// <summary>
    /// Base of the workspace windows (member, group and activity lists, front desk, reports,
    /// documents) that the main window opens as MDI children. It knows its workspace type, message
    /// token and ribbon tab, and tells the main window when it is activated or deactivated so the
    /// matching ribbon tab is shown.
    /// </summary>
    public class WorkspaceViewBase : ViewBase, IWorkspace
    {
        public WorkspaceViewBase()
        {
            Activated -= WorkspaceViewBase_Activated;
            Activated += WorkspaceViewBase_Activated;
            Deactivate -= WorkspaceViewBase_Deactivate;
            Deactivate += WorkspaceViewBase_Deactivate;
        }

        #region Properties

        public WorkspaceTypeEnum WorkspaceType { get; private set; }

        /// <summary>
        /// Token the workspace's messages are sent and registered under.
        /// </summary>
        public MessageToken MsgToken { get; private set; }

        /// <summary>
        /// Ribbon tab shown while this workspace is active; Home until SetWorkspaceInfo is called.
        /// </summary>
        public RibbonNameEnum WorkspaceRibbon { get; private set; } = RibbonNameEnum.Home;

        #endregion

        #region Methods

        /// <summary>
        /// Sets which workspace type this window shows and which message token it uses; the ribbon
        /// tab follows from the workspace type.
        /// </summary>
        public void SetWorkspaceInfo(WorkspaceTypeEnum workspaceType, MessageToken messageToken)
        {
            WorkspaceType = workspaceType;
            MsgToken = messageToken;
            WorkspaceRibbon = GetRibbonName(workspaceType);
        }

        private static RibbonNameEnum GetRibbonName(WorkspaceTypeEnum workspaceType)
        {
            switch (workspaceType)
            {
                case WorkspaceTypeEnum.MembershipList:
                    return RibbonNameEnum.Members;
                case WorkspaceTypeEnum.GroupList:
                    return RibbonNameEnum.Groups;
                case WorkspaceTypeEnum.ActivityList:
                    return RibbonNameEnum.Activities;
                case WorkspaceTypeEnum.FrontDesk:
                    return RibbonNameEnum.FrontDesk;
                case WorkspaceTypeEnum.Reports:
                    return RibbonNameEnum.Reports;
                case WorkspaceTypeEnum.Documents:
                    return RibbonNameEnum.Documents;
                default:
                    return RibbonNameEnum.Home;
            }
        }

        private void WorkspaceViewBase_Activated(object sender, EventArgs e)
        {
            Messenger.Default.Send(new WorkspaceActivatedMessage(this));
        }

        private void WorkspaceViewBase_Deactivate(object sender, EventArgs e)
        {
            Messenger.Default.Send(new WorkspaceDeactivatedMessage(this));
        }

        #endregion
    }
}

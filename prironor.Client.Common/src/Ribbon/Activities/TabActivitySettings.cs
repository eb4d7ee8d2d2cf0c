/*
 * Sets up the ribbon tab for the activity list. Its settings carry the ActivityListView export key
 * and the ActivityAccess key and go to Initialize. A click asks for a workspace to open by sending
 * the instance's ExportKey.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    public class TabActivitySettings : MtRibbonMenuSettingsBase
    {

        public TabActivitySettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // No images, MsgToken or DisplayWhen are set here, unlike the buttons in this group.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "ActivityListView",
                MenuText = MenuTextEnum.ActivityList,
                SecurityKeyword = SecurityKey.ActivityAccess,
                ClickAction = () =>
                {
                    // ExportKey is read from this instance when the tab is clicked. The open
                    // message is sent with no token.
                    Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey));
                }
            };

            Initialize(settings);
        }
    }
}

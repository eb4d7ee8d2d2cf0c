/*
 * Configures the Groups ribbon tab, which opens the group list workspace when clicked. One
 * RibbonMenuSettingsDto with the GroupListView key, text and GroupListAccess key goes to the base
 * Initialize.
 */
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Groups
{
    public class TabGroupSettings : MtRibbonMenuSettingsBase
    {
        public TabGroupSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The click sends ActionOpenWorkspaceMessage built from the member ExportKey, read at
            // click time, and passes no message token.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "GroupListView",
                MenuText = MenuTextEnum.GroupList,
                SecurityKeyword = SecurityKey.GroupListAccess,
                ClickAction = () => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the home ribbon button that opens the group list workspace, and also lets other code
 * trigger it. The constructor subscribes to ActionExternalButtonClickRequest under this class's
 * token, then passes the same DTO values as the Groups tab to the base Initialize.
 */
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Home
{
    public class ButtonOpenGroupListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonOpenGroupListSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The lambda re-reads ClickAction on every request instead of capturing it now, and
            // the null-conditional skips the call while it is null.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, ExternalRequestToken, b => ClickAction?.Invoke());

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

        /// <summary>
        /// Senders use this to target the button; the name comes from nameof, so renaming the class
        /// changes the token.
        /// </summary>
        public static string ExternalRequestToken
        {
            get { return string.Concat(nameof(ButtonOpenGroupListSettings), MessageToken.ExternalRequest); }
        }
    }
}

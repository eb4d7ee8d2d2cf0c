/*
 * Configures the home ribbon button that opens the membership list workspace. The constructor
 * registers for external click requests under its own token, then gives a RibbonMenuSettingsDto
 * with the MembershipListView key and MemberListAccess security key to the base Initialize.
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
    public class ButtonOpenMembershipListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonOpenMembershipListSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // External requests reuse the same ClickAction as a ribbon click, looked up when each
            // request arrives, and are ignored while it is null.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, ExternalRequestToken, b => ClickAction?.Invoke());

            // The click sends ActionOpenWorkspaceMessage built from the member ExportKey, with no
            // message token.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Membership,
                ViewExportKey = "MembershipListView",
                MenuText = MenuTextEnum.MembershipList,
                SecurityKeyword = SecurityKey.MemberListAccess,
                ClickAction = () => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
            };
            Initialize(dto);
        }

        /// <summary>
        /// Built from nameof plus ExternalRequest, so the value follows the class name.
        /// </summary>
        public static string ExternalRequestToken
        {
            get { return string.Concat(nameof(ButtonOpenMembershipListSettings), MessageToken.ExternalRequest); }
        }
    }
}

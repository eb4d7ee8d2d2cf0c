/*
 * Configures the home ribbon button that opens the reports workspace. The constructor subscribes
 * to ActionExternalButtonClickRequest under this class's token, then hands a RibbonMenuSettingsDto
 * with the ReportsView key and ReportsAccess security key to the base Initialize.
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
    public class ButtonOpenReportSettings : MtRibbonMenuSettingsBase
    {
        public ButtonOpenReportSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Each request invokes ClickAction as it stands at that moment; the null-conditional
            // makes the request a no-op while it is null.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, ExternalRequestToken, b => ClickAction?.Invoke());

            // The click sends ActionOpenWorkspaceMessage carrying the member ExportKey, read when
            // clicked, and no token.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Reports,
                ViewExportKey = "ReportsView",
                MenuText = MenuTextEnum.Reports,
                SecurityKeyword = SecurityKey.ReportsAccess,
                ClickAction = () => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
            };
            Initialize(dto);
        }

        /// <summary>
        /// Concatenates the class name and ExternalRequest so that senders can address this button
        /// alone.
        /// </summary>
        public static string ExternalRequestToken
        {
            get { return string.Concat(nameof(ButtonOpenReportSettings), MessageToken.ExternalRequest); }
        }
    }
}

/*
 * Configures the home ribbon button that opens the documents workspace and lets other code press
 * it by sending ActionExternalButtonClickRequest under ExternalRequestToken. The constructor
 * registers that handler before building the settings DTO for the base Initialize.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Home
{
    public class ButtonOpenDocumentsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonOpenDocumentsSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // ClickAction is looked up when a request arrives, so registering ahead of Initialize
            // captures no earlier value; while ClickAction is null a request does nothing.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, ExternalRequestToken, b => ClickAction?.Invoke());

            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.SystemDocuments,
                ViewExportKey = "DocumentsView",
                MenuText = MenuTextEnum.Documents,
                SecurityKeyword = SecurityKey.DocumentsAccess,
                IsProfessionalOnly = true,
                ClickAction = () => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
            };
            Initialize(dto);
        }

        /// <summary>
        /// Joins the type name with ExternalRequest, giving a token distinct from those of the
        /// other open buttons shown here, whose names differ.
        /// </summary>
        public static string ExternalRequestToken
        {
            get { return string.Concat(nameof(ButtonOpenDocumentsSettings), MessageToken.ExternalRequest); }
        }
    }
}

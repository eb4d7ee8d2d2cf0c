/*
 * Configures the Front Desk button for the FrontDesk workspace. The constructor registers this
 * instance for ActionExternalButtonClickRequest under ExternalRequestToken, so other code can
 * trigger the same click, and then builds the settings and calls Initialize. A click sends
 * ActionOpenWorkspaceMessage with ExportKey, read at click time, with no token. It is
 * professional-only, names the FrontDesk security key and sets no images.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// The external request carries nothing the handler uses; any request that arrives on the token
    /// simply replays ClickAction.
    /// </summary>
    public class ButtonOpenFrontDeskSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// The class name comes first and the ExternalRequest token text follows. Because each
        /// button builds its own name into the token, a request sent for this button does not also
        /// reach the Activity List button.
        /// </summary>
        public static string ExternalRequestToken => $"{nameof(ButtonOpenFrontDeskSettings)}{Enum.MessageToken.ExternalRequest}";

        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenFrontDeskSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init external settings ******************************************************
            // ========> Register when this message fired
            Mvvm.Messenging.Messenger.Default.Register<Shared.Messages.Menu.ActionExternalButtonClickRequest>(this, ExternalRequestToken, (requestExt) =>
            {
                // =====>
                // ACTION *** Call clickaction
                ClickAction?.Invoke();
            });


            // init Front Desk settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.FrontDesk,
                ViewExportKey = Enum.ExportKeys.ActivityFrontDesk,
                // *
                MenuText = Enum.MenuTextEnum.FrontDesk,
                // *
                SecurityKeyword = Enum.SecurityKey.FrontDesk,
                IsProfessionalOnly = true,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenWorkspaceMessage(ExportKey));
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

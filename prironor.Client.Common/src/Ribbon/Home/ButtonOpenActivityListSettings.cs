/*
 * Configures the Activity List button for the Activity workspace and lets other code press it by
 * message. The constructor first registers for ActionExternalButtonClickRequest under
 * ExternalRequestToken, then builds the settings and calls Initialize. A click, whether from the
 * ribbon or from that request, sends ActionOpenWorkspaceMessage carrying ExportKey. No images are
 * set.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// The registration handler reads ClickAction only when a request arrives, and the
    /// null-conditional call does nothing if no action is set at that moment.
    /// </summary>
    public class ButtonOpenActivityListSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Built from the class name followed by the text of the ExternalRequest token, so a sender
        /// must use this same string to reach the handler. The value is rebuilt on each read.
        /// </summary>
        public static string ExternalRequestToken => $"{nameof(ButtonOpenActivityListSettings)}{Enum.MessageToken.ExternalRequest}";

        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenActivityListSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init external settings ******************************************************
            // ========> Register when this message fired
            Mvvm.Messenging.Messenger.Default.Register<Shared.Messages.Menu.ActionExternalButtonClickRequest>(this, ExternalRequestToken, (requestExt) =>
            {
                // =====>
                // ACTION *** Call clickaction
                ClickAction?.Invoke();
            });


            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Activity,
                ViewExportKey = Enum.ExportKeys.ActivityList,
                // *
                MenuText = Enum.MenuTextEnum.ActivityList,
                // *
                SecurityKeyword = Enum.SecurityKey.Activity,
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

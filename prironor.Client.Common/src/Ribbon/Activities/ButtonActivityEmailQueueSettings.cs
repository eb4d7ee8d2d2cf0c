/*
 * Sets up the activity ribbon button that shows the email queue. Its settings DTO is passed to
 * Initialize, and a click sends an ActionEmailViewQueue message on the main token.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    /// <summary>
    /// Ribbon button that shows the email queue; needs the MaintainEmailQueue key.
    /// </summary>
    public class ButtonActivityEmailQueueSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityEmailQueueSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // No DisplayWhen is set, so the DTO's default display rule decides when the button
            // shows. Only the 20-size image is given.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "EmailQueueView",
                MenuText = MenuTextEnum.EmailQueue,
                ItemImage = Images.MenuViewEmailQueue20,
                MsgToken = MessageToken.MainToken,
                SecurityKeyword = SecurityKey.MaintainEmailQueue,
                ClickAction = () =>
                {
                    // Only recipients registered with the main token receive the queue request.
                    Messenger.Default.Send<ActionEmailViewQueue>(new ActionEmailViewQueue(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

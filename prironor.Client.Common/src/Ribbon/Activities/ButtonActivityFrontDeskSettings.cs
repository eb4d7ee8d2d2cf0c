/*
 * Sets up the Activity ribbon button that leads to the front desk. It does not open anything
 * itself: a click sends a click request to the listener registered on
 * ButtonOpenFrontDeskSettings.ExternalRequestToken.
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
    public class ButtonActivityFrontDeskSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityFrontDeskSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // MsgToken and ViewExportKey are never set, because the click below does not use
            // MsgToken.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                MenuText = MenuTextEnum.FrontDesk,
                SecurityKeyword = SecurityKey.FrontDeskAccess,
                ItemImage = Images.MenuActFrontDesk32,
                SmallImage = Images.MenuActFrontDesk20,
                DisplayWhen = MenuDisplayEnum.Any,
                IsProfessionalOnly = true,
                ClickAction = () =>
                {
                    // This is the sending side of the pattern the Edit button listens for:
                    // whatever registered an ActionExternalButtonClickRequest under this exact
                    // token runs its own click action.
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Common.Ribbon.Home.ButtonOpenFrontDeskSettings.ExternalRequestToken);
                }
            };

            Initialize(settings);
        }
    }
}

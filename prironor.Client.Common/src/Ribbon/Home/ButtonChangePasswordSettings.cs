/*
 * Configures the home ribbon button that opens the change-password view, with WorkspaceType set to
 * NotApplicable. Its settings are packed into one RibbonMenuSettingsDto and passed to the base
 * Initialize.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Home
{
    public class ButtonChangePasswordSettings : MtRibbonMenuSettingsBase
    {
        public ButtonChangePasswordSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // No DisplayWhen or MsgToken is set, and each click sends ActionChangePasswordMessage
            // without a token.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.NotApplicable,
                ViewExportKey = "ChangePasswordView",
                MenuText = MenuTextEnum.ChangePassword,
                SecurityKeyword = SecurityKey.ChangeOwnPassword,
                ItemImage = Images.MenuChangePassword32,
                SmallImage = Images.MenuChangePassword20,
                ClickAction = () => Messenger.Default.Send(new ActionChangePasswordMessage())
            };
            Initialize(dto);
        }
    }
}

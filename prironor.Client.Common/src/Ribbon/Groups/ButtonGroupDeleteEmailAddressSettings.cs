/*
 * Configures the Groups workspace button that removes an email address. The constructor builds a
 * RibbonMenuSettingsDto with the RemoveEmailAddressView key, text, image, display rule and
 * EmailAddressRemove security key, then passes it to the base Initialize.
 */
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Groups
{
    public class ButtonGroupDeleteEmailAddressSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupDeleteEmailAddressSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Only the 20-size ItemImage is given and no SmallImage; a click sends
            // ActionEmailRemoveAddressMessage under the instance's MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "RemoveEmailAddressView",
                MenuText = MenuTextEnum.EmailRemoveAddress,
                ItemImage = Images.MenuDeleteEmailAddress20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.EmailAddressRemove,
                ClickAction = () => Messenger.Default.Send(new ActionEmailRemoveAddressMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

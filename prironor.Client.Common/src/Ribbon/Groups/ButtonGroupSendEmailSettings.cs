/*
 * Configures the Groups workspace button that sends email. The constructor fills a
 * RibbonMenuSettingsDto with text, both image sizes, display rule, professional-only flag and
 * EmailSend security key, then passes it to the base Initialize.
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
    public class ButtonGroupSendEmailSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupSendEmailSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // ViewExportKey is not assigned; clicking sends ActionEmailSendMessage under MsgToken,
            // which is evaluated at click time rather than during construction.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
				MenuText = MenuTextEnum.EmailSend,
                ItemImage = Images.MenuEmailSend32,
                SmallImage = Images.MenuEmailSend20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.EmailSend,
                ClickAction = () => Messenger.Default.Send(new ActionEmailSendMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

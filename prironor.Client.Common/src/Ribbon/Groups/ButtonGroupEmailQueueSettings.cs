/*
 * Configures the Groups workspace button that shows the email queue. The constructor builds a
 * RibbonMenuSettingsDto and passes it to the base Initialize, and a click sends
 * ActionEmailViewQueue under the instance's MsgToken.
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
    public class ButtonGroupEmailQueueSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupEmailQueueSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen and SmallImage are not set, so both keep the DTO's defaults; the
            // security key used is EmailSendList.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "EmailQueueView",
                MenuText = MenuTextEnum.EmailQueue,
                ItemImage = Images.MenuViewEmailQueue20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                SecurityKeyword = SecurityKey.EmailSendList,
                ClickAction = () => Messenger.Default.Send(new ActionEmailViewQueue(), MsgToken)
            };
            
            Initialize(dto);
        }
    }
}

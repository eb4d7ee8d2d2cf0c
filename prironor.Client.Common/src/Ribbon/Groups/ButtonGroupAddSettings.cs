/*
 * Configures the Groups workspace button that adds a record. It fills a RibbonMenuSettingsDto with
 * text, images, the GroupAdd security key and a click action, then passes it to the base
 * Initialize.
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
    public class ButtonGroupAddSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupAddSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Inside an object initializer an unqualified MsgToken names this instance's member,
            // not the DTO property being set, and the lambda reads it at click time when it sends
            // ActionAddRecordMessage.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.AddRecord,
                ItemImage = Images.MenuAdd32,
                SmallImage = Images.MenuAdd20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.GroupAdd,
                ClickAction = () => Messenger.Default.Send(new ActionAddRecordMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

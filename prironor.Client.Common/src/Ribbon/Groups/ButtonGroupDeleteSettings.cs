/*
 * Configures the Groups workspace button that deletes a record. One RibbonMenuSettingsDto carries
 * its text, images, display rule, GroupDelete security key and click action to the base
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
    public class ButtonGroupDeleteSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupDeleteSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Selection1Made is used here, whereas the edit and copy buttons use SelectionMade;
            // each click sends ActionDeleteRecordMessage under the instance's MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.DeleteRecord,
                ItemImage = Images.MenuDelete32,
                SmallImage = Images.MenuDelete20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Selection1Made,
                SecurityKeyword = SecurityKey.GroupDelete,
                ClickAction = () => Messenger.Default.Send(new ActionDeleteRecordMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the Groups workspace button that copies a record. The constructor collects text,
 * images, display rule, security key and click action in a RibbonMenuSettingsDto and passes it to
 * the base Initialize.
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
    public class ButtonGroupCopySettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupCopySettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Copying is gated by the same GroupAdd key as the add button, and it uses
            // SelectionMade where the delete and toggle buttons use Selection1Made.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.CopyRecord,
                ItemImage = Images.MenuCopy32,
                SmallImage = Images.MenuCopy20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.SelectionMade,
                SecurityKeyword = SecurityKey.GroupAdd,
                ClickAction = () => Messenger.Default.Send(new ActionCopyRecordMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

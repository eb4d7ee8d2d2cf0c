/*
 * Configures the Groups workspace button that refreshes the workspace list. A
 * RibbonMenuSettingsDto with its text, images, token and click action is handed to the base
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
    public class ButtonGroupRefreshListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupRefreshListSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // No security keyword or DisplayWhen is set, so both stay at the DTO defaults; each
            // click sends ActionRefreshWorkspaceListMessage under MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = null,
                MenuText = MenuTextEnum.RefreshList,
                ItemImage = Images.MenuRefreshList32,
                SmallImage = Images.MenuRefreshList20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                ClickAction = () => Messenger.Default.Send(new ActionRefreshWorkspaceListMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

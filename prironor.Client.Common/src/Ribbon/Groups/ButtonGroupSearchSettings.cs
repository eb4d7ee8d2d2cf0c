/*
 * Configures the Groups workspace list-search button, keyed to WorkspaceSearchView. Its settings
 * form one RibbonMenuSettingsDto that is passed to the base Initialize.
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
    public class ButtonGroupSearchSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupSearchSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // No security keyword or DisplayWhen is set here; a click sends
            // ActionSearchListMessage with the instance's MsgToken as read at that moment.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "WorkspaceSearchView",
                MenuText = MenuTextEnum.SearchList,
                ItemImage = Images.MenuSearchList32,
                SmallImage = Images.MenuSearchList20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                ClickAction = () => Messenger.Default.Send(new ActionSearchListMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the Groups workspace button that builds an email list. Its settings go into one
 * RibbonMenuSettingsDto handed to the base Initialize, and each click sends
 * ActionEmailBuildListMessage under the instance's MsgToken.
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
    public class ButtonGroupBuildEmailListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupBuildEmailListSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Only ItemImage is set, from a 20-size resource, so SmallImage keeps the DTO's
            // default; DisplayWhen uses Selection1Made rather than SelectionMade.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "BuildEmailListView",
                MenuText = MenuTextEnum.EmailBuildList,
                ItemImage = Images.MenuBuildEmailList20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Selection1Made,
                SecurityKeyword = SecurityKey.EmailBuildList,
                ClickAction = () => Messenger.Default.Send(new ActionEmailBuildListMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the Groups workspace edit button and lets other code trigger it without a ribbon
 * click. The constructor first subscribes to ActionExternalButtonClickRequest, then builds the
 * settings DTO and passes it to the base Initialize.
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
    public class ButtonGroupEditSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupEditSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The token joins ActiveWorkspaceScreenUpdated with ExternalRequest rather than the
            // class name, so a sender has to build this same concatenation to reach the button.
            var externalToken = string.Concat(MessageToken.ActiveWorkspaceScreenUpdated, MessageToken.ExternalRequest);
            // The handler reads ClickAction when a request arrives, not at registration; the
            // null-conditional turns a request into a no-op while ClickAction is null.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, externalToken, b => ClickAction?.Invoke());

            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.EditRecord,
                ItemImage = Images.MenuEdit32,
                SmallImage = Images.MenuEdit20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.SelectionMade,
                SecurityKeyword = SecurityKey.GroupEdit,
                OrSecurityKeyword = SecurityKey.GroupMemberSearch,
                ClickAction = () => Messenger.Default.Send(new ActionEditRecordMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

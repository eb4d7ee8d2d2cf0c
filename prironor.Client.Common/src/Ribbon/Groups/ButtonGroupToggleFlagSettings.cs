/*
 * Configures the Groups workspace button that toggles a record flag. Its settings go into one
 * RibbonMenuSettingsDto handed to the base Initialize, and a click sends ActionToggleFlagMessage
 * under MsgToken.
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
    public class ButtonGroupToggleFlagSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupToggleFlagSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // Two keys are supplied, GroupFlagToggle as SecurityKeyword and GroupEdit as
            // AndSecurityKeyword, whereas the edit button pairs its key through OrSecurityKeyword.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.ToggleFlag,
                ItemImage = Images.MenuToggleFlag32,
                SmallImage = Images.MenuToggleFlag20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Selection1Made,
                SecurityKeyword = SecurityKey.GroupFlagToggle,
                AndSecurityKeyword = SecurityKey.GroupEdit,
                ClickAction = () => Messenger.Default.Send(new ActionToggleFlagMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the Groups workspace button for maintaining list views. The constructor builds a
 * RibbonMenuSettingsDto with text, images, display rule, professional-only flag and
 * ProfileListView security key and passes it to the base Initialize.
 */
using prironor.Shared.Base;
using prironor.Resources;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Groups
{
    public class ButtonGroupViewsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupViewsSettings(ISecurityService securitySvc, RadItem item)
        : base(securitySvc, item)
        {
            // No ViewExportKey is set; a click sends ActionMaintainViewsMessage under the
            // instance's MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                MenuText = MenuTextEnum.MaintainViews,
                ItemImage = Images.MenuViews32,
                SmallImage = Images.MenuViews20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.ProfileListView,
                ClickAction = () => Messenger.Default.Send(new ActionMaintainViewsMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

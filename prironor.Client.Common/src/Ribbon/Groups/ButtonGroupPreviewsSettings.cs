/*
 * Configures the Groups workspace button for choosing grid previews. The constructor sets text,
 * images, display rule, professional-only flag and GridPreviews security key on a
 * RibbonMenuSettingsDto and passes it to the base Initialize.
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
    public class ButtonGroupPreviewsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupPreviewsSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // No ViewExportKey is assigned, so it keeps the DTO's default; a click sends
            // ActionChoosePreviewsMessage under MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
				MenuText = MenuTextEnum.ChoosePreviews,
                ItemImage = Images.MenuPreviews32,
                SmallImage = Images.MenuPreviews20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.GridPreviews,
                ClickAction = () => Messenger.Default.Send(new ActionChoosePreviewsMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

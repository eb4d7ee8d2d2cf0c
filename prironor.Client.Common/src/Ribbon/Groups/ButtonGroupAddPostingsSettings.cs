/*
 * Configures the Groups workspace button for adding bulk postings. The constructor packs its view
 * key, text, both image sizes, token, display rule, security key and professional-only flag into
 * one RibbonMenuSettingsDto and passes it to the base Initialize.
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
    public class ButtonGroupAddPostingsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupAddPostingsSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The click lambda sends ActionBulkPostGroupDuesMessage with no token argument, while
            // most other group buttons here pass MsgToken.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "GroupMassDuesView",
                MenuText = MenuTextEnum.AddBulkPostings,
                ItemImage = Images.MenuAddBulkPostings32,
                SmallImage = Images.MenuAddBulkPostings20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.AddBulkPostings,
                IsProfessionalOnly = true,
                ClickAction = () => Messenger.Default.Send(new ActionBulkPostGroupDuesMessage())
            };
            Initialize(dto);
        }
    }
}

/*
 * Configures the Groups workspace button for deleting bulk postings. The constructor fills a
 * RibbonMenuSettingsDto with the DeletePostingsView key, text, both image sizes, display rule and
 * security settings, and hands it to the base Initialize.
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
    public class ButtonGroupDeletePostingsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupDeletePostingsSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The DTO is marked IsProfessionalOnly, and unlike the add-postings button its click
            // lambda passes MsgToken, read at click time, when sending
            // ActionDeleteBulkPostingsMessage.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "DeletePostingsView",
                MenuText = MenuTextEnum.DeleteBulkPostings,
                ItemImage = Images.MenuDeleteBulkPostings32,
                SmallImage = Images.MenuDeleteBulkPostings20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.DeleteBulkPostings,
                IsProfessionalOnly = true,
                ClickAction = () => Messenger.Default.Send(new ActionDeleteBulkPostingsMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

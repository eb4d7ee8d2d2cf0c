/*
 * Sets up a ribbon button for the Groups workspace: the constructor fills a settings DTO and
 * passes it to the base class through Initialize, and clicking the button sends an open-website
 * message over the default messenger.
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
    /// <summary>
    /// Group workspace button that opens a website for the selection. SecurityKeyword is
    /// NONE, so it is tied to no specific right.
    /// </summary>
    public class ButtonGroupOpenWebsiteSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupOpenWebsiteSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // The message token goes into the DTO, and the click lambda reads MsgToken only when
            // the button is clicked, so the message goes out with the token the instance holds at
            // that moment.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                MenuText = MenuTextEnum.OpenWebsite,
                ItemImage = Images.MenuOpenWebsite32,
                SmallImage = Images.MenuOpenWebsite20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                DisplayWhen = MenuDisplayEnum.SelectionMade,
                IsProfessionalOnly = false,
                SecurityKeyword = SecurityKey.NONE,
                ClickAction = () => Messenger.Default.Send(new ActionOpenWebsiteMessage(), MsgToken)
            };
            // Initialize takes the finished settings.
            Initialize(dto);
        }
    }
}

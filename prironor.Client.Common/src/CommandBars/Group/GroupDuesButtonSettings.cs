/*
 * Command-bar button that sends an open-tab message for the Group dues section. It is marked
 * professional-only and uses the shared postings image.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.CommandBars.Group
{
    public class GroupDuesButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupDuesButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The click lambda reads this object's TabSection and MsgToken at click time.
            // Initialize passes this DTO to the base class when construction finishes.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupDues,
                MenuText = MenuTextEnum.GroupDues,
                ItemImage = Images.MenuPostings20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.GroupDues,
                IsProfessionalOnly = true,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}

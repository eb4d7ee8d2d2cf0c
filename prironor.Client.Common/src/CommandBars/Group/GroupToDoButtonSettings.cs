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
    public class GroupToDoButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupToDoButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Inside the click lambda, TabSection and MsgToken name this object's members and are
            // read at click time.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupToDo,
                MenuText = MenuTextEnum.GroupToDo,
                ItemImage = Images.MenuToDo20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.ToDo,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}

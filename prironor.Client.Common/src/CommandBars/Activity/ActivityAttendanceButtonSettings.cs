/*
 * Command-bar button for the Activity workspace whose click sends an open-tab message for the
 * attendance section. Its settings, including the professional-only flag, go to the base class
 * through Initialize.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.CommandBars.Activity
{
    public class ActivityAttendanceButtonSettings : MtCommandBarButtonSettingsBase
    {
        public ActivityAttendanceButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The click lambda reads this object's TabSection and MsgToken when the button is
            // clicked, not the values in this DTO.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.ActivityAttendance,
                MenuText = MenuTextEnum.ActivityAttendance,
                ItemImage = Images.MenuActivityAttendance20,
                MsgToken = MessageToken.Activity,
                SecurityKeyword = SecurityKey.Attendance,
                IsProfessionalOnly = true,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}

/*
 * Builds the settings for the current-attendance button of the activity workspace and passes them
 * to the base class. A click sends an ActionOpenCurrentAttendanceMessage through the shared
 * messenger, tagged with this object's MsgToken.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Activities
{
  public class ButtonActivityCurrentAttendanceSettings : MtRibbonMenuSettingsBase
  {
    /// <summary>
    /// The base constructor receives the rights service and the ribbon item before any settings
    /// exist.
    /// </summary>
    public ButtonActivityCurrentAttendanceSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // The MsgToken inside the lambda is this object's member, not the DTO property set just
      // above, and it is read at each click rather than captured now.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      {  
        ItemImage = Images.MenuCurrentAttendanceInfo32,
        SmallImage = Images.MenuCurrentAttendanceInfo20,
        WorkspaceType = WorkspaceTypeEnum.Activity,
        MenuText = MenuTextEnum.ActivityCurrentAttendance, 
        SecurityKeyword = SecurityKey.WIN_ACT_ATTEND,
        DisplayWhen = MenuDisplayEnum.Always,
        MsgToken = MessageToken.MainToken,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionOpenCurrentAttendanceMessage(), MsgToken)
      };

      // Settings must be complete before this call.
      Initialize(settings);
    }
  }
}

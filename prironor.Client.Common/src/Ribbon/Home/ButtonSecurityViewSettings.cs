using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button that shows the security settings view, in the Main workspace. It uses the
    /// NONE key (no check), as the exit and information buttons do. It points at
    /// SecurityGroupAssignmentView, the same view as the security groups button, and the click
    /// message is sent without a token.
    /// </summary>
    public class ButtonSecurityViewSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonSecurityViewSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.MaintainSecurityGroups,
                // *
                MenuText = Enum.MenuTextEnum.SecurityView,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ItemImage = Resources.Images.MenuSecurityGroups32,
                SmallImage = Resources.Images.MenuSecurityGroups20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send VIEW SECURITY SETTINGS Request
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionViewSecuritySettingsMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button that lists active users, under the NONE key (no check). Only the 20 pixel image
    /// is set, as ItemImage, with no SmallImage. The key names ActiveUsersView. The click sends
    /// ActionShowActiveUsersMessage without a token, so it goes to untokened receivers in the Main
    /// workspace.
    /// </summary>
    public class ButtonActiveUsersSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonActiveUsersSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.ActiveUsers,
                // *
                MenuText = Enum.MenuTextEnum.ActiveUsers,
                // *
                ItemImage = Resources.Images.MenuShowActiveUsers20,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionShowActiveUsersMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button for user maintenance in the Main workspace. Its ViewExportKey names
    /// UsersMaintView, but the click does not send an open-workspace message with that key. It
    /// sends ActionMaintainUsersMessage, with no token, and that message decides what opens. Access
    /// uses the NONE key (no check).
    /// </summary>
    public class ButtonMaintainUsersSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMaintainUsersSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.MaintainUsers,
                // *
                MenuText = Enum.MenuTextEnum.MaintainUsers,
                // *
                ItemImage = Resources.Images.MenuMaintainUsers32,
                SmallImage = Resources.Images.MenuMaintainUsers20,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionMaintainUsersMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

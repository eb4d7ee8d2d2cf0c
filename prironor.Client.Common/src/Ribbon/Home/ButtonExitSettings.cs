using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button that exits the application, under the NONE key (no check). It has no
    /// ViewExportKey because it opens no view. The click sends ExitApplicationMessage without a
    /// token, and the receiver of that message decides how the application shuts down, so the
    /// button does not close anything itself.
    /// </summary>
    public class ButtonExitSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonExitSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                // *
                MenuText = Enum.MenuTextEnum.ExitApplication,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ItemImage = Resources.Images.MenuExit32,
                SmallImage = Resources.Images.MenuExit20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send EXIT APPLICATION Request to Exit button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ExitApplicationMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

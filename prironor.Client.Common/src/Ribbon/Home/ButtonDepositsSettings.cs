/*
 * Configures the Deposits ribbon button. The constructor builds one settings DTO and passes it to
 * Initialize, and each later click sends ActionOpenDepositsMessage with no token, so only
 * untokened receivers get it. The button is marked professional-only and names OpenDeposits as its
 * security keyword rather than NONE.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Both the 32 and 20 pixel images are set, so the button can show large or small. The message
    /// it sends is empty, so a receiver cannot tell which item raised it.
    /// </summary>
    public class ButtonDepositsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonDepositsSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                // *
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.Deposits,
                // *
                MenuText = Enum.MenuTextEnum.Deposits,
                IsProfessionalOnly = true,
                SecurityKeyword = Enum.SecurityKey.OpenDeposits,
                // *
                ItemImage = Resources.Images.MenuDeposits32,
                SmallImage = Resources.Images.MenuDeposits20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send OPEN DEPOSITS Request
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenDepositsMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

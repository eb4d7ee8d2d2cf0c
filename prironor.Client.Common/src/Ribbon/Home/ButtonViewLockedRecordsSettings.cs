/*
 * Configures the View Locked Records ribbon button in the Main workspace. The constructor fills a
 * settings DTO, passes it to Initialize, and a click sends ActionViewLockedRecordsMessage with no
 * token.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Access names the ViewLocks security keyword. Only ItemImage is set, to the 32 pixel image,
    /// and SmallImage is left out, so how the button looks at small size depends on the base class
    /// and the DTO default.
    /// </summary>
    public class ButtonViewLockedRecordsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonViewLockedRecordsSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.ViewLockedRecords,
                // *
                MenuText = Enum.MenuTextEnum.ViewLockedRecords,
                // *
                ItemImage = Resources.Images.MenuLockedRecords32,
                // *
                SecurityKeyword = Enum.SecurityKey.ViewLocks,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionViewLockedRecordsMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

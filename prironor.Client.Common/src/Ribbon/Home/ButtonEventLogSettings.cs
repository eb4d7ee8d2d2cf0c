/*
 * Configures the Event Log ribbon button in the Main workspace. The constructor fills a settings
 * DTO and passes it to Initialize, and a click sends ActionOpenEventLogMessage without a token. It
 * is flagged professional-only and names UseEventLog as its security keyword.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Both the 32 and 20 pixel images are supplied. ViewExportKey is set to EventLog, but the
    /// click does not pass that key along; the message type alone tells the receiver what to open.
    /// </summary>
    public class ButtonEventLogSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonEventLogSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                // *
                MenuText = Enum.MenuTextEnum.EventLog,
                // *
                ViewExportKey = Enum.ExportKeys.EventLog,
                // *
                IsProfessionalOnly = true,
                // *
                SecurityKeyword = Enum.SecurityKey.UseEventLog,
                // *
                ItemImage = Resources.Images.MenuEventLog32,
                SmallImage = Resources.Images.MenuEventLog20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send OPEN EVENT LOG Request
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenEventLogMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

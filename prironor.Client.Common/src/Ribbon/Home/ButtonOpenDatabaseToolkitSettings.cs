using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button for the database toolkit, under the NONE key (no check). Like the server utility
    /// button, only the 20 pixel image is set, as ItemImage, and no SmallImage is given. The key
    /// names ToolkitView. The click sends ActionOpenDatabaseToolkitMessage with no token, and that
    /// message decides what opens.
    /// </summary>
    public class ButtonOpenDatabaseToolkitSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenDatabaseToolkitSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.DatabaseToolkit,
                // *
                MenuText = Enum.MenuTextEnum.DatabaseToolkit,
                // *
                ItemImage = Resources.Images.MenuDatabaseToolkit20,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenDatabaseToolkitMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

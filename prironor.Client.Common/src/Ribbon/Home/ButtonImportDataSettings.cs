/*
 * Configures the Import Data ribbon button in the Main workspace. The constructor builds a
 * settings DTO, hands it to Initialize, and a click sends ActionImportDataMessage with no token.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// IsProfessionalOnly is set to false explicitly, so the button is not limited to the
    /// professional edition, while access still names the ImportData security key. Both image sizes
    /// are set. The ImportData export key is stored but is not part of the message.
    /// </summary>
    public class ButtonImportDataSettings : MtRibbonMenuSettingsBase
    {

        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonImportDataSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.ImportData,
                // *
                MenuText = Enum.MenuTextEnum.ImportData,
                // *
                IsProfessionalOnly = false,
                // *
                SecurityKeyword = Enum.SecurityKey.ImportData,
                // *
                ItemImage = Resources.Images.MenuImport32,
                SmallImage = Resources.Images.MenuImport20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send OPEN IMPORT DATA Request to IMPORT DATA
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionImportDataMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button that shows licence information, under the NONE key (no check). It sets both the
    /// large and small images. The key names LicenseInfoView through nameof, so renaming that view
    /// keeps the key in step. The click sends ActionViewLicenseInfoMessage without a token, in the
    /// Main workspace.
    /// </summary>
    public class ButtonLicenseInfoSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonLicenseInfoSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.LicenseInfo,
                // *
                MenuText = Enum.MenuTextEnum.LicenseInfo,
                // *
                ItemImage = Resources.Images.MenuLicenseInfo32,
                SmallImage = Resources.Images.MenuLicenseInfo20,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionViewLicenseInfoMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button for the server utility, under the NONE key (no check). Only ItemImage is set, and
    /// to the 20 pixel image, with no SmallImage, so how it shows at small size depends on the base
    /// class. The click sends ActionOpenServerUtilityMessage with no token.
    /// </summary>
    public class ButtonOpenServerUtilitySettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenServerUtilitySettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.ServerUtility,
                // *
                MenuText = Enum.MenuTextEnum.ServerUtility,
                // *
                ItemImage = Resources.Images.MenuServerUtility20,
                // *
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenServerUtilityMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

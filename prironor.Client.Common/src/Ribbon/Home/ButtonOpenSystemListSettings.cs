/*
 * Configures the System Lists ribbon button in the Main workspace. The constructor builds the
 * settings, calls Initialize, and a click sends ActionMaintainSystemListsMessage with no token.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Access names the EditSystemLists security keyword, so viewing and editing the lists sit
    /// behind one key here. Both images are set. The SystemLists export key is stored for the base
    /// class but is not passed in the message, which carries no data.
    /// </summary>
    public class ButtonOpenSystemListSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenSystemListSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.SystemLists,
                // *
                MenuText = Enum.MenuTextEnum.SystemLists,
                // *
                ItemImage = Resources.Images.MenuSystemLists32,
                SmallImage = Resources.Images.MenuSystemLists20,
                // *
                SecurityKeyword = Enum.SecurityKey.EditSystemLists,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionMaintainSystemListsMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

/*
 * Configures the Preferences ribbon button in the Main workspace. The constructor fills a settings
 * DTO and passes it to Initialize, and a click sends ActionMaintainPreferencesMessage without a
 * token.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Access names the PreferencesView security key, and both image sizes are set. Although
    /// ViewExportKey is Preferences, the click does not send an open-workspace message with that
    /// key. The message type alone decides what the receiver opens.
    /// </summary>
    public class ButtonOpenPreferencesSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonOpenPreferencesSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {

            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.Preferences,
                // *
                MenuText = Enum.MenuTextEnum.Preferences,
                // *
                ItemImage = Resources.Images.MenuPreferences32,
                SmallImage = Resources.Images.MenuPreferences20,
                // *
                SecurityKeyword = Enum.SecurityKey.PreferencesView,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionMaintainPreferencesMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

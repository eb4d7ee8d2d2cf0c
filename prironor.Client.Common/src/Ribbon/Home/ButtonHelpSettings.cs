using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Help button whose workspace comes from the caller, so one class can serve several
    /// workspaces. It uses the NONE key (no check). The help message carries GetType().Name, which
    /// is ButtonHelpSettings, so renaming the class changes what the handler receives.
    /// </summary>
    public class ButtonHelpSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonHelpSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item, Enum.WorkspaceTypeEnum workspaceType) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = workspaceType,
                // *
                MenuText = Enum.MenuTextEnum.Help,
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ItemImage = Resources.Images.MenuHelp32,
                SmallImage = Resources.Images.MenuHelp20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Report action is view help
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionViewHelpMessage(GetType().Name));
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

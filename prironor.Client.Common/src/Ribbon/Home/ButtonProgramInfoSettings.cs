using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button that shows program information, under the NONE key (no check). The key names
    /// ProgramInfoView through nameof, so renaming that view updates the key. The click sends
    /// ActionViewProgramInfoMessage without a token. Both images are set so the button can show
    /// large or small.
    /// </summary>
    public class ButtonProgramInfoSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonProgramInfoSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.ProgramInfo,
                // *
                MenuText = Enum.MenuTextEnum.ProgramInfo,
                SecurityKeyword = Enum.SecurityKey.NONE,
                // *
                ItemImage = Resources.Images.MenuProgramInfo32,
                SmallImage = Resources.Images.MenuProgramInfo20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Report action is view program info
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionViewProgramInfoMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

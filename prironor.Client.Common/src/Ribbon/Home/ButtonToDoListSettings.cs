/*
 * Configures the To Do List ribbon button in the Main workspace. The constructor builds a settings
 * DTO, hands it to Initialize, and a click sends ActionOpenToDoListMessage without a token.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// IsProfessionalOnly is set to false explicitly, and access names the ShowToDoList security
    /// keyword. Both the 32 and 20 pixel images are given. The GeneralToDoList export key stays in
    /// the settings and is not put into the message.
    /// </summary>
    public class ButtonToDoListSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonToDoListSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.GeneralToDoList,
                // *
                MenuText = Enum.MenuTextEnum.ToDoList,
                IsProfessionalOnly = false,
                SecurityKeyword = Enum.SecurityKey.ShowToDoList,
                // *
                ItemImage = Resources.Images.MenuToDo32,
                SmallImage = Resources.Images.MenuToDo20,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send OPEN TO DO LIST Request to button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenToDoListMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

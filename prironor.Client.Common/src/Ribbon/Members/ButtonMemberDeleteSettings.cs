using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Ribbon button that deletes a member record and needs the Delete permission. Unlike Add and
    /// Copy, DisplayWhen is Selection, so the button is offered only while a record is selected.
    /// The click sends ActionDeleteRecordMessage on the SelectedRibbonMenu token, and whatever handles that
    /// message decides what gets deleted. ViewExportKey is empty because no workspace view is
    /// opened.
    /// </summary>
    public class ButtonMemberDeleteSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberDeleteSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                ViewExportKey = string.Empty,
                // *
                MenuText = Enum.MenuTextEnum.DeleteRecord,
                // *
                ItemImage = Resources.Images.MenuDelete32,
                SmallImage = Resources.Images.MenuDelete20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                DisplayWhen = Enum.MenuDisplayEnum.Selection,
                // *
                SecurityKeyword = Enum.SecurityKey.Delete,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionDeleteRecordMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

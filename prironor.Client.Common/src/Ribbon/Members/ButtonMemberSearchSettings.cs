using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Ribbon button for the member search list. ViewExportKey is taken with nameof from
    /// WorkspaceSearchView, so renaming that view keeps this key in step. The DTO sets no
    /// SecurityKeyword and no DisplayWhen, so both take the DTO defaults. The click sends
    /// ActionSearchListMessage on the SelectedRibbonMenu token.
    /// </summary>
    public class ButtonMemberSearchSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberSearchSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                ViewExportKey = Enum.ExportKeys.WorkspaceSearch,
                // *
                MenuText = Enum.MenuTextEnum.SearchList,
                // *
                ItemImage = Resources.Images.MenuSearchList32,
                SmallImage = Resources.Images.MenuSearchList20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionSearchListMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

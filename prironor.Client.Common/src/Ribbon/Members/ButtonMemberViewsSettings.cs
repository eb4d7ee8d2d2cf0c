using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Ribbon button for maintaining member views, shown in the Member workspace and only in the
    /// professional edition. DisplayWhen is Always, so it stays visible whether or not a record is
    /// selected. The click sends ActionMaintainViewsMessage on the SelectedRibbonMenu token, and only
    /// receivers registered for that token get it.
    /// </summary>
    public class ButtonMemberViewsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberViewsSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                MenuText = Enum.MenuTextEnum.MaintainViews,
                // *
                ItemImage = Resources.Images.MenuViews32,
                SmallImage = Resources.Images.MenuViews20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                DisplayWhen = Enum.MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                // *
                SecurityKeyword = Enum.SecurityKey.View,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionMaintainViewsMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

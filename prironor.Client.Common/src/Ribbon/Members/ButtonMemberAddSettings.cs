using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Ribbon button that adds a new member, gated by the Add permission. DisplayWhen is Always, so
    /// it does not need a selection. The click sends ActionAddRecordMessage on the SelectedRibbonMenu token.
    /// ViewExportKey is empty because the button sends a request rather than opening a workspace
    /// view by name.
    /// </summary>
    public class ButtonMemberAddSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberAddSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                ViewExportKey = string.Empty,
                // *
                MenuText = Enum.MenuTextEnum.AddRecord,
                // *
                ItemImage = Resources.Images.MenuAdd32,
                SmallImage = Resources.Images.MenuAdd20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                DisplayWhen = Enum.MenuDisplayEnum.Always,
                // *
                SecurityKeyword = Enum.SecurityKey.Add,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionAddRecordMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

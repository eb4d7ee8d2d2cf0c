using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Ribbon button that copies the current member record. Copying creates a new record, so it is
    /// gated by the Add permission rather than a copy key. DisplayWhen is AlwaysWithWorkspace,
    /// which ties it to the Member workspace being open. The click sends ActionCopyRecordMessage on
    /// the SelectedRibbonMenu token. ViewExportKey is empty because this button opens no view of its own.
    /// </summary>
    public class ButtonMemberCopySettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberCopySettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                ViewExportKey = string.Empty,
                // *
                MenuText = Enum.MenuTextEnum.CopyRecord,
                // *
                ItemImage = Resources.Images.MenuCopy32,
                SmallImage = Resources.Images.MenuCopy20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                DisplayWhen = Enum.MenuDisplayEnum.AlwaysWithWorkspace,
                // *
                SecurityKeyword = Enum.SecurityKey.Add,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionCopyRecordMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

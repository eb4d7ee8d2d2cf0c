/*
 * Configures the Edit button for the Member workspace and lets other code press it by message. The
 * constructor first registers for ActionExternalButtonClickRequest under a token made of the
 * SelectedRibbonMenu text followed by the ExternalRequest text. It then builds the settings and
 * calls Initialize. A click, from the ribbon or from such a request, sends ActionEditRecordMessage
 * on the SelectedRibbonMenu token, so only receivers registered for that token act on it.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// The external token is a local string, not a public property, so a sender must build the same
    /// concatenation itself. DisplayWhen is AlwaysWithWorkspace. Edit is the main security keyword
    /// and ChangeMembershipGroup is given as OrSecurityKeyword; how the base combines the two keys
    /// is decided there.
    /// </summary>
    public class ButtonMemberEditSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonMemberEditSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init external settings ******************************************************
            var extMessageToken = $"{Enum.MessageToken.SelectedRibbonMenu}{Enum.MessageToken.ExternalRequest}";
            // ========> Register when this message fired
            Mvvm.Messenging.Messenger.Default.Register<Shared.Messages.Menu.ActionExternalButtonClickRequest>(this, extMessageToken, (requestExt) =>
            {
                // =====>
                // ACTION *** Call clickaction
                ClickAction?.Invoke();
            });


            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                // *
                ViewExportKey = string.Empty,
                // *
                MenuText = Enum.MenuTextEnum.EditRecord,
                // *
                ItemImage = Resources.Images.MenuEdit32,
                SmallImage = Resources.Images.MenuEdit20,
                // *
                MsgToken = Enum.MessageToken.SelectedRibbonMenu,
                // *
                DisplayWhen = Enum.MenuDisplayEnum.AlwaysWithWorkspace,
                // *
                SecurityKeyword = Enum.SecurityKey.Edit,
                OrSecurityKeyword = Enum.SecurityKey.ChangeMembershipGroup,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send Request to Action button
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionEditRecordMessage(), MsgToken);
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

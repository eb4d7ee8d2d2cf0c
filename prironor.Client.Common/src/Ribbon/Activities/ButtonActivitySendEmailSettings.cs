/*
 * Sets up the Activity ribbon button for sending email. It is professional-only and needs the
 * EmailAccess key. Its settings go to Initialize, and a click broadcasts an email send request on
 * the main token, leaving composing and sending to whoever receives it.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    public class ButtonActivitySendEmailSettings : MtRibbonMenuSettingsBase
    {
        #region Constructors and Destructors

        public ButtonActivitySendEmailSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // No ViewExportKey is set. DisplayWhen is Any, so the button does not depend on a
            // selection.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                MenuText = MenuTextEnum.EmailSend,
                ItemImage = Images.MenuEmailSend32,
                SmallImage = Images.MenuEmailSend20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.EmailAccess,
                ClickAction = () =>
                {
                    // MsgToken is the class member, read at click time.
                    Messenger.Default.Send<ActionEmailSendMessage>(new ActionEmailSendMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }

        #endregion
    }
}

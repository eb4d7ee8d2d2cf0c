/*
 * Sets up the activity ribbon button for removing an email address. Its text, icon, export key,
 * display rule and security key go into a settings DTO, which is passed to Initialize. When
 * clicked, the button sends an ActionEmailRemoveAddressMessage on the main token.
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
    /// <summary>
    /// Ribbon button that removes an email address; shown with or without a selection and needs the
    /// EmailDeleteAddress key.
    /// </summary>
    public class ButtonActivityDeleteEmailAddressSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityDeleteEmailAddressSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen is Any, so unlike the build email list button this one does not wait for
            // a selected record. Only the 20-size image is supplied.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "RemoveEmailAddressView",
                MenuText = MenuTextEnum.EmailRemoveAddress,
                ItemImage = Images.MenuDeleteEmailAddress20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                SecurityKeyword = SecurityKey.EmailDeleteAddress,
                ClickAction = () =>
                {
                    // The removal request reaches only recipients registered with the main token.
                    Messenger.Default.Send<ActionEmailRemoveAddressMessage>(new ActionEmailRemoveAddressMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

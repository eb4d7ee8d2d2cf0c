/*
 * Sets up the Activity ribbon button for removing postings in bulk. It uses its own export key,
 * DeletePostingsView, and the MaintainPostings security key rather than an Activity key. Its
 * settings go to Initialize, and a click broadcasts the bulk delete request on the main token.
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
    public class ButtonActivityDeletePostingsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityDeletePostingsSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen is Any, so this button does not depend on what is selected in the list.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "DeletePostingsView",
                MenuText = MenuTextEnum.DeleteBulkPostings,
                ItemImage = Images.MenuDeleteBulkPostings32,
                SmallImage = Images.MenuDeleteBulkPostings20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                SecurityKeyword = SecurityKey.MaintainPostings,
                ClickAction = () =>
                {
                    // The message carries no data, so each receiver has to work out from its own
                    // state which postings to remove.
                    Messenger.Default.Send<ActionDeleteBulkPostingsMessage>(new ActionDeleteBulkPostingsMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

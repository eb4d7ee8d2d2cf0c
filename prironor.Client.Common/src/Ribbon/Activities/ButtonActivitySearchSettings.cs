/*
 * Sets up the Activity ribbon button that searches the list. It uses the WorkspaceSearchView
 * export key and sets no security key or display rule. Its settings go to Initialize, and a click
 * broadcasts a search request on the main token.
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
    public class ButtonActivitySearchSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivitySearchSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // SecurityKeyword and DisplayWhen stay at the DTO defaults because they are not
            // assigned here.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "WorkspaceSearchView",
                MenuText = MenuTextEnum.SearchList,
                ItemImage = Images.MenuSearchList32,
                SmallImage = Images.MenuSearchList20,
                MsgToken = MessageToken.MainToken,
                ClickAction = () =>
                {
                    // MsgToken is read from this instance when the click happens.
                    Messenger.Default.Send<ActionSearchListMessage>(new ActionSearchListMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

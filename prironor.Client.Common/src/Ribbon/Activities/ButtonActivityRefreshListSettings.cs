/*
 * Sets up the Activity ribbon button that reloads the workspace list. It has no security key or
 * display rule of its own. Its settings go to Initialize, and a click broadcasts a refresh request
 * on the main token.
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
    public class ButtonActivityRefreshListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityRefreshListSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // ViewExportKey is set to null explicitly, while other buttons either leave it unset
            // or use an empty string.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = null,
                MenuText = MenuTextEnum.RefreshList,
                ItemImage = Images.MenuRefreshList32,
                SmallImage = Images.MenuRefreshList20,
                MsgToken = MessageToken.MainToken,
                ClickAction = () =>
                {
                    // Receivers of ActionRefreshWorkspaceListMessage on the main token do the
                    // actual reload.
                    Messenger.Default.Send<ActionRefreshWorkspaceListMessage>(new ActionRefreshWorkspaceListMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

/*
 * Sets up the activity ribbon button that builds an email list. A settings DTO holds its text,
 * icon, export key, display rule and security key, and the constructor passes it to the base class
 * through Initialize. When clicked, the button sends an ActionEmailBuildListMessage on the main
 * token.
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
    /// Builds an email list from the selected activities; needs the EmailSearch key.
    /// </summary>
    public class ButtonActivityBuildEmailListSettings : MtRibbonMenuSettingsBase
    {
        #region Constructors and Destructors

        public ButtonActivityBuildEmailListSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // The button is offered only once at least one record is selected. ItemImage takes the
            // 20-size image and SmallImage is left unset.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "BuildEmailListView",
                MenuText = MenuTextEnum.EmailBuildList,
                ItemImage = Images.MenuBuildEmailList20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.AtLeastOneRecordSelected,
                SecurityKeyword = SecurityKey.EmailSearch,
                ClickAction = () =>
                {
                    // Only recipients registered with the main token receive the build list
                    // request.
                    Messenger.Default.Send<ActionEmailBuildListMessage>(new ActionEmailBuildListMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }

        #endregion
    }
}

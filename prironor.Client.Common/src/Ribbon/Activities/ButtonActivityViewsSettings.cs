/*
 * Sets up the activity ribbon button for maintaining personal views. A settings DTO with its text,
 * both icon sizes, the professional edition flag and the MaintainPersonalViews key is passed to
 * Initialize. When clicked, the button sends an ActionMaintainViewsMessage on the main token.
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
    /// Ribbon button that maintains personal views; professional edition only.
    /// </summary>
    public class ButtonActivityViewsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityViewsSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // No ViewExportKey is given, so the DTO's default stands. IsProfessionalOnly marks the
            // button for the professional edition, and DisplayWhen Any shows it with or without a
            // selection.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                MenuText = MenuTextEnum.MaintainViews,
                ItemImage = Images.MenuViews32,
                SmallImage = Images.MenuViews20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.MaintainPersonalViews,
                ClickAction = () =>
                {
                    // Sent on the main token to the active workspace.
                    Messenger.Default.Send<ActionMaintainViewsMessage>(new ActionMaintainViewsMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

/*
 * Sets up the Activity workspace ribbon button that asks for a new record. The constructor fills
 * one settings object with the text, large and small images, display rule and the CreateActivity
 * key, then passes it to Initialize. A click only broadcasts a message on the main token.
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
    public class ButtonActivityAddSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityAddSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen is Any, so the button does not depend on a selection, unlike Copy and
            // Edit.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.AddRecord,
                ItemImage = Images.MenuAdd32,
                SmallImage = Images.MenuAdd20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                SecurityKeyword = SecurityKey.CreateActivity,
                ClickAction = () =>
                {
                    // MsgToken here is the class's own member, read each time the button is
                    // clicked.
                    Messenger.Default.Send<ActionAddRecordMessage>(new ActionAddRecordMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

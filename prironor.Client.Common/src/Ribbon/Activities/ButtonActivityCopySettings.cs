/*
 * Sets up the Activity ribbon button that copies the selected record. Its settings are built once
 * and passed to Initialize. A click broadcasts a copy request on the main token and leaves the
 * copying to whoever receives it.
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
    public class ButtonActivityCopySettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityCopySettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // The CreateActivity key is the one the Add button uses. DisplayWhen is
            // RecordSelected, which is narrower than the AtLeastOneRecordSelected rule used by
            // Delete.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.CopyRecord,
                ItemImage = Images.MenuCopy32,
                SmallImage = Images.MenuCopy20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.RecordSelected,
                SecurityKeyword = SecurityKey.CreateActivity,
                ClickAction = () =>
                {
                    // MsgToken is read from this instance when the lambda runs.
                    Messenger.Default.Send<ActionCopyRecordMessage>(new ActionCopyRecordMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

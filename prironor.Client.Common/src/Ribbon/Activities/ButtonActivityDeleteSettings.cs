/*
 * Sets up the Activity ribbon button that deletes records. The constructor builds its settings and
 * hands them to Initialize. A click broadcasts a delete request on the main token and does no
 * deleting itself.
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
    public class ButtonActivityDeleteSettings : MtRibbonMenuSettingsBase
    {
        #region Constructors and Destructors

        public ButtonActivityDeleteSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // AtLeastOneRecordSelected differs from the RecordSelected rule on Copy and Edit. The
            // DeleteActivity key is separate from the CreateActivity key used by Add and Copy.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.DeleteRecord,
                ItemImage = Images.MenuDelete32,
                SmallImage = Images.MenuDelete20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.AtLeastOneRecordSelected,
                SecurityKeyword = SecurityKey.DeleteActivity,
                ClickAction = () =>
                {
                    // The empty message leaves it to its receiver to read which records are
                    // selected and what to do with them.
                    Messenger.Default.Send<ActionDeleteRecordMessage>(new ActionDeleteRecordMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }

        #endregion
    }
}

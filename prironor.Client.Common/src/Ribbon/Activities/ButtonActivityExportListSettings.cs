/*
 * Sets up the Activity ribbon button that exports the list. It pairs the ExportGridView export key
 * with the DataExtract security key and hands the settings to Initialize. A click broadcasts an
 * export request on the main token.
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
    public class ButtonActivityExportListSettings : MtRibbonMenuSettingsBase
    {
        #region Constructors and Destructors

        public ButtonActivityExportListSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen is never set here, so it keeps whatever default RibbonMenuSettingsDto
            // gives it.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = "ExportGridView",
                MenuText = MenuTextEnum.ExportList,
                SecurityKeyword = SecurityKey.DataExtract,
                ItemImage = Images.MenuExport32,
                SmallImage = Images.MenuExport20,
                MsgToken = MessageToken.MainToken,
                ClickAction = () =>
                {
                    // MsgToken is read from this instance at click time, not captured when the
                    // settings are built.
                    Messenger.Default.Send<ActionExportListMessage>(new ActionExportListMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }

        #endregion
    }
}

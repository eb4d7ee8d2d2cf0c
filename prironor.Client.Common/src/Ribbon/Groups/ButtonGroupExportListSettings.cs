/*
 * Configures the Groups workspace button that exports the current list. Its view key, text,
 * ExportGrids security key, images and click action go into one RibbonMenuSettingsDto passed to
 * the base Initialize.
 */
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Groups
{
    public class ButtonGroupExportListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonGroupExportListSettings(ISecurityService securitySvc, RadItem item)
            : base(securitySvc, item)
        {
            // DisplayWhen is left at the DTO's default; clicking sends ActionExportListMessage
            // with the MsgToken value current at click time.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Groups,
                ViewExportKey = "ExportGridView",
                MenuText = MenuTextEnum.ExportList,
                SecurityKeyword = SecurityKey.ExportGrids,
                ItemImage = Images.MenuExport32,
                SmallImage = Images.MenuExport20,
                MsgToken = MessageToken.ActiveWorkspaceScreenUpdated,
                ClickAction = () => Messenger.Default.Send(new ActionExportListMessage(), MsgToken)
            };
            Initialize(dto);
        }
    }
}

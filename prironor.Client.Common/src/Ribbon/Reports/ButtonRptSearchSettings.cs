/*
 * Builds the search-in-report button. It sets MsgToken in the DTO but sends
 * ActionSearchInReportMessage without a token, and it leaves SecurityKeyword unset. Registration
 * for ReportLoadedStateMessage ties MenuItem.Enabled to the IsLoaded flag of each such message.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Reports
{
    public class ButtonRptSearchSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptSearchSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.SearchReport,
                ItemImage = Images.MenuSearchInReport32,
                SmallImage = Images.MenuSearchInReport20,
                MsgToken = MessageToken.ReportViewerMenu,
                DisplayWhen = MenuDisplayEnum.Always,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionSearchInReportMessage())
            };

            Initialize(settings);

            Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
        }

        private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
        {
            // Each message overwrites Enabled, so the most recent loaded state received decides
            // whether search is available.
            MenuItem.Enabled = msg.IsLoaded;
        }
    }

}

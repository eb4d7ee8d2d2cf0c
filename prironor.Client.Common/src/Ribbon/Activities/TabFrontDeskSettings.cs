using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    /// <summary>
    /// Ribbon tab that opens the front desk workspace; it takes the front desk key, as the Home
    /// and Activities front desk buttons do.
    /// </summary>
    public class TabFrontDeskSettings : MtRibbonMenuSettingsBase
    {

        public TabFrontDeskSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.FrontDesk,
                ViewExportKey = "ActivityFrontDeskView",
                MenuText = MenuTextEnum.FrontDesk,
                SecurityKeyword = SecurityKey.WIN_FRONT_DESK,
                ClickAction = () =>
                {
                    // ExportKey is read when the click happens and names the workspace view to
                    // open.
                    Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey));
                }
            };

            Initialize(settings);
        }
    }
}

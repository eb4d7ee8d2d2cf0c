/*
 * Defines the ribbon button, guarded by the ReportList security keyword, that sends an
 * ActionOpenReportMessage. The same click can also be started from elsewhere by sending an
 * ActionExternalButtonClickRequest with ExternalRequestToken, which this button listens for.
 */
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using prironor.Mvvm.Messenging;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Reports
{
	public class ButtonRptReportListSettings : MtRibbonMenuSettingsBase
	{
		/// <summary>
		/// The token joins this class name with MessageToken.Reports, so senders can address this
		/// button without holding a reference to it.
		/// </summary>
		public static string ExternalRequestToken => nameof(ButtonRptReportListSettings) + MessageToken.Reports;

		public ButtonRptReportListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			// The handler reads ClickAction when a request arrives, not at registration. It
			// therefore runs whatever action is current then, and because of the null-conditional
			// call it does nothing while no action is set.
			Messenger.Default.Register<ActionExternalButtonClickRequest>(this,
				ExternalRequestToken, msg => { ClickAction?.Invoke(); });

			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.OpenReport,
				ItemImage = Images.MenuOpenReport32,
				SmallImage = Images.MenuOpenReport20,
				DisplayWhen = MenuDisplayEnum.Always,
				SecurityKeyword = SecurityKey.ReportList,
				ClickAction = () => { Messenger.Default.Send(new ActionOpenReportMessage()); }
			};

			Initialize(dto);
		}
	}
}

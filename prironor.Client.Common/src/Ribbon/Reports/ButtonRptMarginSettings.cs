/*
 * Defines a ribbon button that sends an ActionOpenReportMarginSettingsMessage when clicked. After
 * Initialize, the button subscribes to ReportLoadedStateMessage, so its enabled state follows
 * whether a report is currently loaded. Its settings set no message token and no security keyword.
 */
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Mvvm.Messenging;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Reports
{
	public class ButtonRptMarginSettings : MtRibbonMenuSettingsBase
	{
		public ButtonRptMarginSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.MarginSettings,
				ItemImage = Images.MenuReportMargins32,
				SmallImage = Images.MenuReportMargins20,
				DisplayWhen = MenuDisplayEnum.Always,
				ClickAction = () => { Messenger.Default.Send(new ActionOpenReportMarginSettingsMessage()); }
			};

			Initialize(dto);

			Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
		}

		/// <summary>
		/// The button is enabled only while IsLoaded is true. HasSettings is not consulted here, so
		/// a loaded report without settings still enables margin settings.
		/// </summary>
		private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
		{
			MenuItem.Enabled = msg.IsLoaded;
		}
	}
}

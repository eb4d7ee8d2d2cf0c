/*
 * Defines a ribbon button that sends an ActionReloadReportMessage when clicked, with no security
 * keyword or message token. After Initialize, it subscribes to ReportLoadedStateMessage so that
 * reloading is offered only while a report is loaded.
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
	public class ButtonRptReloadSettings : MtRibbonMenuSettingsBase
	{
		public ButtonRptReloadSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.ReloadReport,
				ItemImage = Images.MenuReloadReport32,
				SmallImage = Images.MenuReloadReport20,
				DisplayWhen = MenuDisplayEnum.Always,
				ClickAction = () => { Messenger.Default.Send(new ActionReloadReportMessage()); }
			};

			Initialize(dto);

			Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
		}

		/// <summary>
		/// Enabled mirrors IsLoaded directly. A report that is not loaded disables the reload
		/// button regardless of HasSettings.
		/// </summary>
		private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
		{
			MenuItem.Enabled = msg.IsLoaded;
		}
	}
}

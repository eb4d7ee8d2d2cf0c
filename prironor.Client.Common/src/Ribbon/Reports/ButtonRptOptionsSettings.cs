/*
 * Defines a ribbon button, guarded by the ReportView security keyword, that sends an
 * ActionOpenReportSettingsMessage when clicked. After Initialize, it listens for
 * ReportLoadedStateMessage and enables itself only when a report is loaded that also has settings.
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
	public class ButtonRptOptionsSettings : MtRibbonMenuSettingsBase
	{
		public ButtonRptOptionsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.ReportSettings,
				ItemImage = Images.MenuReportSettings32,
				SmallImage = Images.MenuReportSettings20,
				MsgToken = MessageToken.Main,
				DisplayWhen = MenuDisplayEnum.Always,
				SecurityKeyword = SecurityKey.ReportView,
				ClickAction = () => { Messenger.Default.Send(new ActionOpenReportSettingsMessage()); }
			};

			Initialize(dto);

			Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
		}

		private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
		{
			// HasSettings is checked first and overrides IsLoaded. For example, IsLoaded true with
			// HasSettings false gives Enabled false, and only true and true enables the button.
			if (!msg.HasSettings)
			{
				MenuItem.Enabled = false;
				return;
			}
			MenuItem.Enabled = msg.IsLoaded;
		}
	}
}

/*
 * Defines a ribbon button that sends an ActionClearReceiptsMessage through the shared messenger
 * when clicked. The constructor builds the whole RibbonMenuSettingsDto, including the
 * ClearCommunicationReceipts security keyword and the Main token, before passing it to the base
 * Initialize.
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
	public class ButtonRptClearReceiptSettings : MtRibbonMenuSettingsBase
	{
		public ButtonRptClearReceiptSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.ClearReceipts,
				ItemImage = Images.MenuClearReceipts32,
				SmallImage = Images.MenuClearReceipts20,
				MsgToken = MessageToken.Main,
				DisplayWhen = MenuDisplayEnum.Always,
				SecurityKeyword = SecurityKey.ClearCommunicationReceipts,
				IsProfessionalOnly = true,
				ClickAction = () => { Messenger.Default.Send(new ActionClearReceiptsMessage()); }
			};

			Initialize(dto);
		}
	}
}

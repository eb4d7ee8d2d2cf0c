/*
 * Defines a ribbon button that sends an ActionClearFlagMessage through the shared messenger when
 * clicked. The constructor fills one RibbonMenuSettingsDto with the text, the large and small
 * images, the Main message token, the ClearCommunicationFlag security keyword and the click
 * action, then hands it to the base Initialize.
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
	public class ButtonRptClearFlagSettings : MtRibbonMenuSettingsBase
	{
		public ButtonRptClearFlagSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
		{
			// The button is offered in every workspace and always displayed, and it is not limited
			// to professional use.
			var dto = new RibbonMenuSettingsDto
			{
				WorkspaceType = WorkspaceTypeEnum.Everything,
				MenuText = MenuTextEnum.ClearFlag,
				ItemImage = Images.MenuClearFlag32,
				SmallImage = Images.MenuClearFlag20,
				MsgToken = MessageToken.Main,
				DisplayWhen = MenuDisplayEnum.Always,
				SecurityKeyword = SecurityKey.ClearCommunicationFlag,
				IsProfessionalOnly = false,
				ClickAction = () => { Messenger.Default.Send(new ActionClearFlagMessage()); }
			};

			Initialize(dto);
		}
	}
}

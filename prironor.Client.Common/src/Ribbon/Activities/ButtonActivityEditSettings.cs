using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    /// <summary>
    /// Ribbon button that edits the selected activity; either of two security keys grants access.
    /// </summary>
    public class ButtonActivityEditSettings : MtRibbonMenuSettingsBase
    {
        public ButtonActivityEditSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // can be clicked programmatically by an external request from the activity list (a double-click on a row)
            string monitor = $"{MessageToken.MainToken.ToString()}{MessageToken.ExternalRequest.ToString()}";
            // The token joins the main and external request token names, so only a request sent
            // with that exact combined string triggers the click. ClickAction stays null until
            // Initialize runs, and the null check makes an early request do nothing.
            Messenger.Default.Register<ActionExternalButtonClickRequest>(this, monitor, (b) => { ClickAction?.Invoke();});

            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.EditRecord,
                ItemImage = Images.MenuEdit32,
                SmallImage = Images.MenuEdit20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.RecordSelected,
                SecurityKeyword = SecurityKey.MaintainRecords,
                OrSecurityKeyword = SecurityKey.OnlyUpdateActivity,
                ClickAction = () =>
                {
                    Messenger.Default.Send<ActionEditRecordMessage>(new ActionEditRecordMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }
    }
}

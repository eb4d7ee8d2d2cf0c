/*
 * Sets up the ribbon button that asks for a document file to be opened in the system documents
 * workspace. The constructor builds one RibbonMenuSettingsDto and hands it to the base Initialize,
 * which receives the text, images, visibility and security settings in a single call.
 */
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Documents
{
    public class ButtonDocOpenFileSettings : MtRibbonMenuSettingsBase
    {
        public ButtonDocOpenFileSettings(ISecurityService securitySvc, RadItem item)
        : base(securitySvc, item)
        {
            // ClickAction is a deferred lambda, so nothing is sent during construction; each click
            // sends ActionOpenDocumentMessage with true and no message token.
            var dto = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.SystemDocuments,
                MenuText = MenuTextEnum.OpenDocumentFile,
                ItemImage = Images.MenuOpenDocFile32,
                SmallImage = Images.MenuOpenDocFile20,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                //defaults to security keyword none - needs to be accessible by all
                SecurityKeyword = SecurityKey.NONE,
                ClickAction = () => Messenger.Default.Send(new ActionOpenDocumentMessage(true))
            };
            Initialize(dto);
        }
    }
}

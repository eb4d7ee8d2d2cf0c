/*
 * Sets up the Activity ribbon button for choosing previews. It is marked professional-only and
 * guarded by the ChoosePreviews key. Its settings go to Initialize, and a click broadcasts a
 * choose previews request on the main token.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    public class ButtonActivityPreviewsSettings : MtRibbonMenuSettingsBase
    {
        #region Constructors and Destructors

        public ButtonActivityPreviewsSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // ViewExportKey is never set here, unlike Delete Postings or Export.
            // IsProfessionalOnly is true, as on the Send Email and front desk buttons.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.Activity,
                MenuText = MenuTextEnum.ChoosePreviews,
                ItemImage = Images.MenuPreviews32,
                SmallImage = Images.MenuPreviews20,
                MsgToken = MessageToken.MainToken,
                DisplayWhen = MenuDisplayEnum.Any,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.ChoosePreviews,
                ClickAction = () =>
                {
                    // MsgToken is the instance member, looked up when the button is clicked.
                    Messenger.Default.Send<ActionChoosePreviewsMessage>(new ActionChoosePreviewsMessage(), MsgToken);
                }
            };

            Initialize(settings);
        }

        #endregion
    }
}

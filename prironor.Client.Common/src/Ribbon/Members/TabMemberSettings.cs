/*
 * Configures the Membership List tab for the Member workspace. The constructor builds a settings
 * DTO with the List security keyword and no images, then calls Initialize.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// A click sends ActionOpenWorkspaceMessage carrying ExportKey, read when the click runs, with
    /// no token. This follows the Activity List button's pattern, but no external click request is
    /// registered here, so other code can only trigger it by sending the open message itself.
    /// </summary>
    public class TabMemberSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public TabMemberSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Member,
                ViewExportKey = Enum.ExportKeys.MembershipList,
                // *
                MenuText = Enum.MenuTextEnum.MembershipList,
                // *
                SecurityKeyword = Enum.SecurityKey.List,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionOpenWorkspaceMessage(ExportKey));
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

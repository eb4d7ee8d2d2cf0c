using System;
using prironor.Shared.Base;

namespace prironor.Client.Common.Ribbon.Home
{
    /// <summary>
    /// Ribbon button for security group maintenance. It needs EditSecurityGroups, which is stricter
    /// than the NONE key (no check) of the security view button. Both buttons share
    /// SecurityGroupAssignmentView and the same images but send different messages. This one sends
    /// ActionMaintainSecurityGroupsMessage without a token.
    /// </summary>
    public class ButtonSecurityGroupsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Constructor requires init security svc for menu call settings
        /// </summary>
        /// <param name="securitySvc"></param>
        public ButtonSecurityGroupsSettings(Shared.Interfaces.Services.ISecurityService securitySvc, Telerik.WinControls.RadItem item) : base(securitySvc, item)
        {
            // init settings ***************************************************************
            var settings = new Shared.DTOs.General.RibbonMenuSettingsDto
            {
                WorkspaceType = Enum.WorkspaceTypeEnum.Main,
                ViewExportKey = Enum.ExportKeys.MaintainSecurityGroups,
                // *
                MenuText = Enum.MenuTextEnum.SecurityGroups,
                // *
                ItemImage = Resources.Images.MenuSecurityGroups32,
                SmallImage = Resources.Images.MenuSecurityGroups20,
                // *
                SecurityKeyword = Enum.SecurityKey.EditSecurityGroups,
                // *
                ClickAction = new Action(() =>
                {
                    // =====>
                    // Send clickaction to go to that workspace tab 
                    Mvvm.Messenging.Messenger.Default.Send(new Shared.Messages.Menu.ActionMaintainSecurityGroupsMessage());
                })
            };
            // =====>
            Initialize(settings);
        }
    }
}

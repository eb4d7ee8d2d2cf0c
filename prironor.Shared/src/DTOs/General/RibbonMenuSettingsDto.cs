using System;
using System.Drawing;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// Settings of one ribbon menu item: its text and images, the workspace and message token it
    /// works with, the security keys that allow it and the action run on a click.
    /// 
    /// </summary>
    public class RibbonMenuSettingsDto
    {
        public WorkspaceTypeEnum WorkspaceType { get; set; }

        public MenuTextDto MenuText { get; set; }

        public Action ClickAction { get; set; }

        public SecurityKey SecurityKeyword { get; set; }

        /// <summary>
        /// Grants access when SecurityKeyword is denied.
        /// </summary>
        public SecurityKey OrSecurityKeyword { get; set; }

        /// <summary>
        /// Must also be allowed when SecurityKeyword is allowed.
        /// </summary>
        public SecurityKey AndSecurityKeyword { get; set; }

        public Image ItemImage { get; set; }

        public Image SmallImage { get; set; }

        public MenuDisplayEnum DisplayWhen { get; set; }

        public string ViewExportKey { get; set; }

        public MessageToken MsgToken { get; set; }

        public bool IsProfessionalOnly { get; set; }
    }
}

using System;
using System.Drawing;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// Settings of one command bar button: its tab section, text and image, the message token it
    /// sends with, the security key that allows it and the action run on a click.
    /// </summary>
    public class CommandBarButtonSettingsDto
    {
        public TabSectionEnum TabSection { get; set; }

        public MenuTextDto MenuText { get; set; }

        public Image ItemImage { get; set; }

        public MessageToken MsgToken { get; set; }

        public SecurityKey SecurityKeyword { get; set; }

        public Action ClickAction { get; set; }

        public bool IsProfessionalOnly { get; set; }
    }
}

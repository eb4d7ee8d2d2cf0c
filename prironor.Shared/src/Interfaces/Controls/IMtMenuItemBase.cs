/*
 * Menu item contract: text, associated view, display condition, order, image, professional-only
 * flag, message token and security keyword. MenuItemClickHandler is a settable delegate, so
 * assigning replaces the handler rather than adding one.
 */
#region

using System;
using System.Drawing;
using prironor.Enum;

#endregion

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtMenuItemBase
    {
        MenuTextDto MenuText { get; set; }
        string AssociatedView { get; set; }
        MenuDisplayEnum DisplayWhen { get; set; }
        EventHandler MenuItemClickHandler { get; set; }
        int MenuItemOrder { get; set; }
        Image MenuItemImage { get; set; }
        bool IsProfessionalOnly { get; set; }
        MessageToken MsgToken { get; set; }
        SecurityKey SecurityKeyword { get; set; }
    }
}

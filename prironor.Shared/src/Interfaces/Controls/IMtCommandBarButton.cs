/*
 * Command bar button contract using Telerik visibility and border types. ClickHandler is a
 * settable delegate, not an event, so assigning it replaces any earlier handler.
 */
using System;
using System.Drawing;
using Telerik.WinControls;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtCommandBarButton
    {
        string Text { get; set; }
        string ToolTipText { get; set; }
        string DisplayName { get; set; }
        bool Enabled { get; set; }
        ElementVisibility Visibility { get; set; }
        Image Image { get; set; }
        BorderBoxStyle BorderBoxStyle { get; set; }
        bool DrawBorder { get; set; }
        EventHandler<EventArgs> ClickHandler { get; set; }
    }
}

/*
 * Button contract with text, tooltip and a ClickSecure event.
 */
using System;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtButton
    {
        string Text { get; set; }
        string ToolTipText { get; set; }
        event EventHandler ClickSecure;
    }
}

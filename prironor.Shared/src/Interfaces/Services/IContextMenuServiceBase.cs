/*
 * Exposes a Telerik context menu, with handlers shaped like event handlers for its drop-down
 * opened and closed events.
 */
using System;
using System.ComponentModel.Composition;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.Services
{
    public interface IContextMenuServiceBase
    {
        RadContextMenu ContextMenu { get; }
        void OnDropDownOpened(object sender, EventArgs eventArgs);
        void OnDropDownClosed(object sender, EventArgs eventArgs);
    }
}

/*
 * Base for services that own a Telerik context menu; the constructor wires the close handler,
 * which subclasses must supply.
 */
using prironor.Shared.Interfaces.Services;
using System;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Services
{
    public abstract class QueryContextMenuServiceBase : IContextMenuServiceBase
    {
        protected QueryContextMenuServiceBase(RadContextMenu contextMenu)
        {
            ContextMenu = contextMenu;
            // Removing the handler before adding it keeps it attached only once.
            ContextMenu.DropDownClosed -= OnDropDownClosed;
            ContextMenu.DropDownClosed += OnDropDownClosed;
        }

        public RadContextMenu ContextMenu { get; }
        /// <summary>
        /// Opening does nothing by default, and the base does not subscribe it; subclasses wire it
        /// if they need it.
        /// </summary>
        public virtual void OnDropDownOpened(object sender, EventArgs eventArgs) { }
        public abstract void OnDropDownClosed(object sender, EventArgs eventArgs);
    }
}

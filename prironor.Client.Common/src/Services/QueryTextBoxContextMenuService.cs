/*
 * Fills a query field's context menu with comparison templates. When a choice is made, it writes
 * the template into the text box that opened the menu and selects the placeholder word. Opening
 * records the text box, and closing reads the clicked item's tag, applies the template and then
 * forgets the box. A close only writes if an open with a text box sender came first.
 * SetFieldContextMenu attaches this menu to an MtTextBoxControl.
 */
using prironor.Shared.CustomControls;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Services
{
    public class QueryTextBoxContextMenuService : QueryContextMenuServiceBase
    {
        public QueryTextBoxContextMenuService(RadContextMenu contextMenu)
            : base(contextMenu)
        {
            // The base wires only the close event; the open handler is attached here because it
            // records the target box that the close handler needs.
            ContextMenu.DropDownOpened -= OnDropDownOpened;
            ContextMenu.DropDownOpened += OnDropDownOpened;

            LoadContextMenuItems();
        }

        /// <summary>
        /// Holds a value only between a drop-down opening and closing.
        /// </summary>
        private RadTextBoxControlElement ActiveRmbTextBox { get; set; }

        /// <summary>
        /// Each Tag is the key that OnDropDownClosed switches on. Separators carry no tag.
        /// </summary>
        protected void LoadContextMenuItems()
        {
            ContextMenu.Items.Add(new RadMenuItem("Contains Text") { Tag = "CONTAIN" });
            ContextMenu.Items.Add(new RadMenuItem("Does Not Contain Text") { Tag = "NOTCONTAIN" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("Starts With Text") { Tag = "STARTS" });
            ContextMenu.Items.Add(new RadMenuItem("Ends With Text") { Tag = "ENDS" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("Is Less Than") { Tag = "LT" });
            ContextMenu.Items.Add(new RadMenuItem("Is Less Than or Equal To") { Tag = "LTE" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("Is Greater Than") { Tag = "GT" });
            ContextMenu.Items.Add(new RadMenuItem("Is Greater Than or Equal To") { Tag = "GTE" });
        }

        public void SetFieldContextMenu(Control control)
        {
            // Any other control type is ignored and keeps its own menu.
            if (control is MtTextBoxControl mtTextBoxControl)
                mtTextBoxControl.RadContextMenu = ContextMenu;
        }

        public override void OnDropDownOpened(object sender, EventArgs eventArgs)
        {
            // A sender that is not a text box element leaves no target, so the next close writes
            // nothing.
            if (sender is RadTextBoxControlElement textBox)
                ActiveRmbTextBox = textBox;
            else
                ActiveRmbTextBox = null;
        }

        public override void OnDropDownClosed(object sender, EventArgs eventArgs)
        {
            var selectedItem = ContextMenu.DropDown.ClickedItem;

            // Nothing is written if the menu closed without a click or without a recorded text
            // box.
            if (ActiveRmbTextBox != null && selectedItem != null)
            {
                // A tag with no matching case leaves the text unchanged.
                switch (selectedItem.Tag.ToString())
                {
                    // Each template selects the 4-letter word "text" so typing replaces it; in
                    // "%text%" it starts at index 1, and in "not like %text%" it starts after the
                    // 10 characters "not like %".
                    case "CONTAIN":
                        ActiveRmbTextBox.Text = "%text%";
                        ActiveRmbTextBox.SelectionStart = 1;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "NOTCONTAIN":
                        ActiveRmbTextBox.Text = "not like %text%";
                        ActiveRmbTextBox.SelectionStart = 10;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "STARTS":
                        ActiveRmbTextBox.Text = "text%";
                        ActiveRmbTextBox.SelectionStart = 0;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "ENDS":
                        ActiveRmbTextBox.Text = "%text";
                        ActiveRmbTextBox.SelectionStart = 1;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "LT":
                        ActiveRmbTextBox.Text = "< text";
                        ActiveRmbTextBox.SelectionStart = 2;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "LTE":
                        ActiveRmbTextBox.Text = "<= text";
                        ActiveRmbTextBox.SelectionStart = 3;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "GT":
                        ActiveRmbTextBox.Text = "> text";
                        ActiveRmbTextBox.SelectionStart = 2;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                    case "GTE":
                        ActiveRmbTextBox.Text = ">= text";
                        ActiveRmbTextBox.SelectionStart = 3;
                        ActiveRmbTextBox.SelectionLength = 4;
                        break;
                }
            }

            // Cleared so a later close without a fresh open cannot write into an earlier text box.
            ActiveRmbTextBox = null;
        }
    }
}

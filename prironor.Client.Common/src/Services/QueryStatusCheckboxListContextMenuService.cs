/*
 * Builds a right-click menu for a checked list of status codes and applies the chosen action to
 * the list when the menu closes. The constructor adds the tagged items, and OnDropDownClosed
 * switches on the clicked item's tag to set each row's check state. Select All and Clear All touch
 * every row. The filter actions change only rows bound to a StatusCodeListDto: a matching row is
 * set On and any other is set Off, so each filter replaces the current selection instead of adding
 * to it. The list is refreshed after every close.
 */
using prironor.Shared.Helpers;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using static System.String;

namespace prironor.Client.Common.Services
{
    public class QueryStatusCheckboxListContextMenuService : QueryContextMenuServiceBase
    {
        public QueryStatusCheckboxListContextMenuService(
            RadContextMenu contextMenu,
            RadCheckedListBox checkedListBox)
            : base(contextMenu)
        {
            // The list whose rows the menu items act on.
            ActiveRmbControl = checkedListBox;

            LoadContextMenuItems();
        }
        private RadCheckedListBox ActiveRmbControl { get; }
        private void LoadContextMenuItems()
        {
            // These tag strings are the keys matched in the switch in OnDropDownClosed, so
            // renaming one here means renaming its case there too; separators carry no tag.
            ContextMenu.Items.Add(new RadMenuItem("Select All") { Tag = "ALL" });
            ContextMenu.Items.Add(new RadMenuItem("Clear All") { Tag = "NONE" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("All Active") { Tag = "ACTIVE" });
            ContextMenu.Items.Add(new RadMenuItem("All Inactive") { Tag = "INACTIVE" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("Can Expire") { Tag = "EXPIRE" });
            ContextMenu.Items.Add(new RadMenuItem("Cannot Expire") { Tag = "NOTEXPIRE" });
            ContextMenu.Items.Add(new RadMenuSeparatorItem());
            ContextMenu.Items.Add(new RadMenuItem("Association Required") { Tag = "ASSOCIATION" });
        }
        public override void OnDropDownClosed(object sender, System.EventArgs eventArgs)
        {
            // ClickedItem is null when the menu closes without a choice, for example by clicking
            // elsewhere; then only the refresh runs.
            var clickedItem = ContextMenu.DropDown.ClickedItem;
            if (ActiveRmbControl != null && clickedItem != null)
            {
                var tag = clickedItem.Tag.ToString();

                switch (tag)
                {
                    case "ALL":
                    case "NONE":
                        foreach (var item in ActiveRmbControl.Items)
                            item.CheckState = tag == "ALL" ? ToggleState.On : ToggleState.Off;
                        break;
                    case "ACTIVE":
                    // Example: "INACTIVE" sets a row whose IsActiveStatusType is true to Off and
                    // one where it is false to On.
                    case "INACTIVE":
                        foreach (var item in ActiveRmbControl.Items)
                        {
                            if (item.DataBoundItem is Shared.DTOs.Picklists.StatusCodeListDto dto)
                            {
                                if (tag == "ACTIVE")
                                    item.CheckState = dto.IsActiveStatusType ? ToggleState.On : ToggleState.Off;
                                else
                                    item.CheckState = dto.IsActiveStatusType ? ToggleState.Off : ToggleState.On;
                            }
                        }
                        break;
                    case "EXPIRE":
                    case "NOTEXPIRE":
                        foreach (var item in ActiveRmbControl.Items)
                        {
                            if (item.DataBoundItem is Shared.DTOs.Picklists.StatusCodeListDto dto)
                            {
                                if (tag == "EXPIRE")
                                    item.CheckState = dto.IsHasExpirationBehavior ? ToggleState.On : ToggleState.Off;
                                else
                                    item.CheckState = dto.IsHasExpirationBehavior ? ToggleState.Off : ToggleState.On;
                            }
                        }
                        break;
                    // Has no inverse item; rows without the requirement are cleared rather than
                    // left alone.
                    case "ASSOCIATION":
                        foreach (var item in ActiveRmbControl.Items)
                        {
                            if (item.DataBoundItem is Shared.DTOs.Picklists.StatusCodeListDto dto)
                            {
                                item.CheckState = dto.IsHasAssociationRequirement ? ToggleState.On : ToggleState.Off;
                            }
                        }
                        break;
                }
            }

            // Runs even when no item was clicked.
            ActiveRmbControl?.Refresh();
        }
    }
}

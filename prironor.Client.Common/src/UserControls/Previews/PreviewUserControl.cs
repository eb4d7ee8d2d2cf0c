/*
 * Shows one preview pane: a grid under a name label. The constructor turns off searching, sorting,
 * column reordering, column headers and row headers, and allows multi-cell selection. Callers fill
 * the grid through SetDataSource and set its caption through SetPreviewName. A right-click menu
 * offers Copy and Copy All; DropDownOpening enables them each time the menu opens, and both route
 * to CopyPreviewToClipboard.
 */
#region

using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.UserControls;
using Telerik.WinControls.UI;
using Telerik.WinControls;

#endregion

namespace prironor.Client.Common.UserControls.Previews
{
    /// <summary>
    ///     This user control lists preview data in a grid and lets the user copy it to the clipboard.
    /// </summary>
    public partial class PreviewUserControl : MtUserControlBase, IPreviewUserControl
    {
        /// <summary>
        /// Tags that identify the two context-menu items; DropDownOpening and
        /// CopyPreviewToClipboard branch on these values.
        /// </summary>
        private const string RmbCopySelected = "1";
        private const string RmbCopyAll = "2";
        private const string NoPreview = "No Preview Selected";

        public PreviewUserControl()
        {
            InitializeComponent();
            gvPreview.AllowSearchRow = false;
            gvPreview.EnableSorting = false;
            gvPreview.AllowColumnReorder = false;
            gvPreview.ShowColumnHeaders = false;
            gvPreview.GridViewElement.ShowHorizontalLine = false;
            gvPreview.EnableAlternatingRowColor = false;
            gvPreview.SelectionMode = GridViewSelectionMode.CellSelect;
            gvPreview.MultiSelect = true;
            gvPreview.EnableHotTracking = false;
            gvPreview.ShowRowHeaderColumn = false;
            BackColor = prironor.Enum.CommonColors.FormBkgColor;
            lblPreviewName.BackColor = prironor.Enum.CommonColors.PreviewHeaderBkgColor;
            // An empty name makes the label show the NoPreview text until a caller sets a real
            // one.
            SetPreviewName(string.Empty);
            SetupContextMenu();
        }

        public IMtGrid PreviewGridView => gvPreview;
        
        public void SetPreviewName(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = NoPreview;

            lblPreviewName.Text = name;
        }

        public void SetDataSource(object dataSource)
        {
            gvPreview.DataSource = dataSource;
        }

        private void SetupContextMenu()
        {
            var menuItem = new RadMenuItem("Copy") {Tag = RmbCopySelected};
            menuItem.Click += (b, e) => CopyPreviewToClipboard(RmbCopySelected);
            gvPreview.GetContextMenu().Items.Add(menuItem);
            menuItem = new RadMenuItem("Copy All") {Tag = RmbCopyAll};
            menuItem.Click += (b, e) => CopyPreviewToClipboard(RmbCopyAll);
            gvPreview.GetContextMenu().Items.Add(menuItem);
            // Removing the handler before adding it keeps a single handler attached even if this
            // method runs more than once.
            gvPreview.GetContextMenu().DropDownOpening -= PreviewUserControl_DropDownOpening;
            gvPreview.GetContextMenu().DropDownOpening += PreviewUserControl_DropDownOpening;
            gvPreview.ActivateContextMenu();
        }

        private void PreviewUserControl_DropDownOpening(object sender, CancelEventArgs e)
        {
            foreach (RadItem ri in gvPreview.GetContextMenu().Items)
            {
                // Copy is enabled only while something is selected; every other item, Copy All
                // included, is enabled whenever the grid has rows.
                if (ri.Tag.ToString() == RmbCopySelected)
                    ri.Enabled = gvPreview.IsOneOrMoreRowsSelected;
                else
                    ri.Enabled = gvPreview.RowCount > 0;
            }
        }

        /// <summary>
        /// Copy All first selects every cell so that the grid's Copy takes the whole grid, while
        /// Copy uses the current selection as it is. After a successful copy it beeps at 800 Hz for
        /// 200 ms and clears the selection. Any failure is only logged at debug level, so there is
        /// no beep and the selection stays.
        /// </summary>
        private void CopyPreviewToClipboard(string copyType)
        {
            switch (copyType)
            {
                case RmbCopyAll:
                    gvPreview.SelectAll();
                    break;
                case RmbCopySelected:
                    break;
            }

            try
            {
                gvPreview.Copy();
                Console.Beep(800, 200);
                gvPreview.UnselectAll();
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "Unable to copy preview text.");
            }
        }
    }
}

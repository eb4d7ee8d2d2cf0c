#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Pick list bound to a list of combo box DTOs. Adds a bindable Disabled flag, falling back to
    /// the default item when the selection is cleared, a drop-down wider than the field and a
    /// drop-down text that may differ from the text shown once an item is chosen.
    /// </summary>
    [ToolboxItem(true)]
    public class MtComboBox : RadDropDownList
    {
        private int _dropDownWidthPercentage = 100;
        private bool _isUseDropdownValue;

        #region Properties

        /// <summary>
        /// The reverse of Enabled, so a view model flag that reads "disabled" binds directly.
        /// </summary>
        [DefaultValue(false)]
        public bool Disabled
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        /// <summary>
        /// When the selection is cleared from code, the item whose IsDefaultProperty is set is
        /// selected instead.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoSelectDefaultWhenCleared { get; set; }

        #endregion

        #region Events

        public event EventHandler DisabledChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes the open drop-down this percentage of the field's width (never narrower than the
        /// field).
        /// </summary>
        public void SetDropdownWidthPercentage(int percentage)
        {
            _dropDownWidthPercentage = percentage;
            ApplyDropDownWidth();
        }

        /// <summary>
        /// The open drop-down shows each item's DropdownValueProperty; the field keeps showing
        /// the display member of the chosen item.
        /// </summary>
        public void SetUseDropdownValue()
        {
            _isUseDropdownValue = true;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        #endregion

        #region Overrides

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            DisabledChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyDropDownWidth();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Only a clear made from code (a binding or a reset) falls back to the default; the
            // user typing in the field is left alone.
            if (AutoSelectDefaultWhenCleared && SelectedIndex < 0 && !ContainsFocus)
            {
                var defaultItem = Items.OfType<IComboBoxDto>().FirstOrDefault(p => p.IsDefaultProperty);
                if (defaultItem != null)
                    SelectedItem = defaultItem;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (!_isUseDropdownValue || e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }

            var item = Items[e.Index];
            var isListItem = (e.State & DrawItemState.ComboBoxEdit) == 0;
            var text = isListItem && item is IComboBoxExtDto extDto ? extDto.DropdownValueProperty : GetItemText(item);

            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        #endregion

        #region Private Methods

        private void ApplyDropDownWidth()
        {
            DropDownWidth = Math.Max(Width, Width * _dropDownWidthPercentage / 100);
        }

        #endregion
    }
}

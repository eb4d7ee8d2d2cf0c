/*
 * Image button for merging list records. SetTarget stores the click callback, sets the image,
 * tooltip and security key, and binds Enabled one way to the grid's IsManyRowsSelected.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class ListMergeButton : MtImageButton
    {
        private Action _clickAction;
        private IMtGrid _targetGrid;

        public ListMergeButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(IMtGrid targetGrid, Action clickAction, SecurityKey securityKeyword)
        {
            _clickAction = clickAction;
            _targetGrid = targetGrid;
            Image = Images.ButtonMerge24;
            ToolTipText = MenuTextEnum.MergeRecords.ToolTip;
            SecurityKeyword = securityKeyword;
            // Uses IsManyRowsSelected, not the IsOneOrMoreRowsSelected check of the delete button,
            // so for the same selection the merge button can be disabled while delete is enabled.
            BindingService.SetOneWay(this, nameof(Enabled), _targetGrid, () => _targetGrid.IsManyRowsSelected);
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }
    }
}

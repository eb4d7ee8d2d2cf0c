/*
 * Image button for deleting list records; its enabled state follows the target grid's selection.
 * SetTarget stores the click callback and the grid, sets the image, tooltip and security key, then
 * binds Enabled one way to the grid.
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
    public partial class ListDeleteButton : MtImageButton
    {
        private Action _clickAction;
        private IMtGrid _targetGrid;

        public ListDeleteButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(IMtGrid targetGrid, Action clickAction, SecurityKey securityKeyword)
        {
            _clickAction = clickAction;
            _targetGrid = targetGrid;
            Image = Images.ButtonDelete24;
            ToolTipText = MenuTextEnum.DeleteRecord.ToolTip;
            SecurityKeyword = securityKeyword;
            // Enabled tracks IsOneOrMoreRowsSelected, so with nothing selected the button is
            // disabled. The callback receives no arguments, so it gets no row information from
            // this button.
            BindingService.SetOneWay(this, nameof(Enabled), _targetGrid, () => _targetGrid.IsOneOrMoreRowsSelected);
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }
    }
}

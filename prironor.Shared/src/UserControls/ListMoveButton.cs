/*
 * Image button that asks a callback to move the selected grid row, one direction per instance.
 * SetTarget stores the grid, direction and callback, then sets the image and tooltip and binds
 * Enabled to IsMoveUpAllowed or IsMoveDownAllowed. A handler on the grid's SelectionChanged raises
 * property-changed for that property, so the binding reads it again.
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
    public partial class ListMoveButton : MtImageButton
    {
        private IMtGrid _targetGrid;
        private Action<MoveRowDirection> _moveAction;
        private MoveRowDirection _moveDirection;

        public ListMoveButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        /// <summary>
        /// Needs one selected row and a current row past index 0. Example: index 2 gives true,
        /// index 0 false; with no current row, null &gt; 0 is false.
        /// </summary>
        public bool IsMoveUpAllowed => _targetGrid.IsOneRowSelected && _targetGrid.CurrentRow?.Index > 0;
        /// <summary>
        /// Compares against the last index, RowCount - 1. With 5 rows, index 3 allows a move and
        /// index 4 does not. With no current row, null != 4 is true, so only IsOneRowSelected
        /// guards that case.
        /// </summary>
        public bool IsMoveDownAllowed => _targetGrid.IsOneRowSelected && _targetGrid.CurrentRow?.Index != _targetGrid.RowCount-1;

        public void SetTarget(IMtGrid targetGrid, MoveRowDirection moveDirection, Action<MoveRowDirection> moveAction, SecurityKey moveSecurityKeyword)
        {
            _targetGrid = targetGrid;
            _moveDirection = moveDirection;
            _moveAction = moveAction;
            SecurityKeyword = moveSecurityKeyword;
            // Any direction other than Up is treated as Down.
            if (_moveDirection == MoveRowDirection.Up)
            {
                SetForMoveUp();
            }
            else
            {
                SetForMoveDown();
            }
        }

        private void SetForMoveUp()
        {
            Image = Images.ButtonMoveUp24;
            ToolTipText = MenuTextEnum.MoveUp.ToolTip;
            // Enabled is bound to this button's own property, so selection changes reach the
            // binding only through the notification raised below.
            BindingService.Set(this, nameof(Enabled), this, () => IsMoveUpAllowed);
            // Each SetTarget call adds another handler, since this lambda is never unsubscribed.
            _targetGrid.SelectionChanged += (s, e) =>
            {
                OnNotifyPropertyChanged(nameof(IsMoveUpAllowed));
            };
        }

        private void SetForMoveDown()
        {
            Image = Images.ButtonMoveDown24;
            ToolTipText = MenuTextEnum.MoveDown.ToolTip;
            BindingService.Set(this, nameof(Enabled), this, () => IsMoveDownAllowed);
            _targetGrid.SelectionChanged += (s, e) =>
            {
                OnNotifyPropertyChanged(nameof(IsMoveDownAllowed));
            };
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            if (_targetGrid == null)
            {
                throw new ApplicationException($"{Name} targets are not set. Call SetTarget before using.");
            }

            // Checks again for one selected row at click time, but not the row's position; the top
            // and bottom limits are enforced only through Enabled.
            if (_targetGrid.IsOneRowSelected)
            {
                // Passes Up for Up and Down for any other value, matching the image choice made in
                // SetTarget.
                _moveAction?.Invoke(_moveDirection == MoveRowDirection.Up ? MoveRowDirection.Up : MoveRowDirection.Down);
            }
        }
    }
}

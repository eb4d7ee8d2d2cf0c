/*
 * Image button for editing a single list record, which can also be triggered by double-clicking a
 * data cell in the target grid. SetTarget binds Enabled to the grid having one row selected and
 * hooks the grid's double-click. DisableDoubleClickEdit unhooks it, so it has to be called after
 * SetTarget.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class ListEditButton : MtImageButton
    {
        private Action _clickAction;
        private IMtGrid _targetGrid;

        public ListEditButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(IMtGrid targetGrid, Action clickAction, SecurityKey securityKeyword)
        {
            _clickAction = clickAction;
            _targetGrid = targetGrid;
            Image = Images.ButtonEdit24;
            ToolTipText = MenuTextEnum.EditRecord.ToolTip;
            SecurityKeyword = securityKeyword;
            BindingService.SetOneWay(this, nameof(Enabled), _targetGrid, () => _targetGrid.IsOneRowSelected);
            // Removing before adding leaves a single subscription if SetTarget runs twice on the
            // same grid, so one double-click never calls the callback twice.
            _targetGrid.MouseDoubleClick -= _targetGrid_MouseDoubleClick;
            _targetGrid.MouseDoubleClick += _targetGrid_MouseDoubleClick;
        }

        /// <summary>
        /// With _targetGrid still null, before SetTarget, this line throws NullReferenceException.
        /// </summary>
        public void DisableDoubleClickEdit()
        {
            _targetGrid.MouseDoubleClick -= _targetGrid_MouseDoubleClick;
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }

        private void _targetGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Because Enabled is bound to IsOneRowSelected, a double-click with zero or several
            // rows selected is ignored. A right-button double-click or one while the button is
            // hidden is ignored as well.
            if (e.Button != MouseButtons.Left || !Visible || !Enabled) return;
            // Only counts when the sender is an MtGrid whose focused element is a data cell; any
            // other sender or focused element does nothing.
            if (!(sender is MtGrid grid) ||
                grid.FocusedElement as GridDataCellElement == null) return;
            _clickAction?.Invoke();
        }
    }
}

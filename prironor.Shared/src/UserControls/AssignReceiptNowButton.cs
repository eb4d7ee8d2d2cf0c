/*
 * Runs a caller-supplied action on each ClickSecure event from the base button. SetTarget stores
 * the action and replaces the designer's placeholder image with the real image and tooltip; until
 * it runs, a click does nothing.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class AssignReceiptNowButton : MtImageButtonField
    {
        private Action _clickAction;

        public AssignReceiptNowButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;

        }

        public void SetTarget(Action clickAction)
        {
            _clickAction = clickAction;
            Image = Images.MenuAssignReceipt20;
            ToolTipText = MenuTextEnum.AssignReceiptNow.ToolTip;
            // Unlike the list buttons, no key is taken from the caller; this button always uses
            // SecurityKey.None.
            SecurityKeyword = SecurityKey.None;
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }
    }
}

/*
 * Image button for adding a list record. SetTarget stores the click callback, sets the add image
 * and tooltip, and applies the caller's security key; clicks before SetTarget do nothing.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class ListAddButton : MtImageButton
    {
        private Action _clickAction;

        public ListAddButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        /// <summary>
        /// No binding is made to a grid, so unlike the delete, edit and merge buttons it stays
        /// enabled whatever is selected.
        /// </summary>
        public void SetTarget(Action clickAction, SecurityKey securityKeyword)
        {
            _clickAction = clickAction;
            Image = Images.ButtonAdd24;
            ToolTipText = MenuTextEnum.AddRecord.ToolTip;
            SecurityKeyword = securityKeyword;
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }
    }
}
